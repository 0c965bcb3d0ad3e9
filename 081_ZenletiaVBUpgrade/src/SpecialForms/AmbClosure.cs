/*
 * Rewrites one argument expression into a new expression form, using one of four bodies chosen by
 * closureid in apply. Each body binds its single argument to Expression, then matches that value
 * with WfeHelper.wfeFunctorCheckExpression against AmpParamList or AmpCall shapes, which give
 * streams of binding frames. Only the head of the first non-empty stream is used. The AmpCall
 * shapes run through GenericPromise and GenericInternalFunction objects that re-enter this class
 * via call, where an integer label picks the continuation and an object array carries its
 * arguments. Results are built by applying functions looked up in the environment, such as
 * CsStringKeyword, FuncallKeyword, DotKeyword and IdKeyword, to lists, some of which are cached in
 * shared CachedLists slots.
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
namespace Zenletia.VBUpgrade.SpecialForms {
/// <summary>
/// Two instances differ only in closureid and the environment they capture. getcopy relies on that,
/// rebuilding a copy from those two values alone.
/// </summary>
[System.Serializable]
	public class AmbClosure : ClosureAtom {
		/// <summary>
		/// Argument binder for closureid 3. It succeeds only when args has exactly one element, and
		/// returns a new frame that binds Expression to that element. An empty list or a list of
		/// two or more gives theEmptyStream, which sends apply to its fallback on the exp
		/// parameter. Example: args (x) gives the frame {Expression: x}, while args (x y) gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame bind = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			    bind = bind.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
			    return bind;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// apply has already adjoined the Expression frame to env, so this body finds the argument
		/// through an environment lookup.
		/// </summary>
		public Flowable EvaluateBindings(Environment env, Globals globals) {
			return EvaluateBindingBody(env, globals);
		}
		public Flowable EvaluateBindingBody(Environment env, Globals globals) {
            // Only the head of the looked-up value is matched; that head is the argument bound in
            // BindSingleOperand.
            Sexp e = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable exp = null;
            Frame mbind = PairFrame.nil;
			// The expression matches if it is (AmpParamList a) or the AmpCall shape checked
			// through label 11. mbind starts empty, so the matched frame holds only the new
			// Expression binding.
			if ((exp = InterleaveOperandPromise(e, mbind, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the matched frame means the Expression lookups in both branches below
				// run against an environment that also holds the binding taken from the matched
				// operand.
				env = env.adjoin((Frame)exp.getHead());
				Flowable result;
				// The flag is compared by reference with Globals.FALSE, so any head that is not
				// that exact object selects the ForceType branch.
				if ((object)env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != (object)Globals.FALSE) {
					// ForceType is applied to a two-element argument list built with crossCons:
					// first the result of calling AmpByte with no arguments, then the Expression
					// value.
					result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpByte).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals);
				} else {
					Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
					// The one-element list (CByteName) is built once and stored in
					// CachedLists.CompoundSlot96, so later calls reuse the same list object
					// instead of allocating a new one.
					Compound cbyte = CachedLists.CompoundSlot96;
					if (cbyte == null) {
						cbyte = new Compound(CachedLists.CByteName, Compound.nil);
						CachedLists.CompoundSlot96 = cbyte;
					}
					// Fallback form: funcall is applied to the list of id(CByteName) and the
					// result of ForceToScalar applied to the Expression value.
					result = funcall.apply(id.apply(cbyte, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				return result;
			}
			// When neither shape matches, the method returns Compound.nil rather than an empty
			// stream. apply then passes that nil back, because its fallback runs only on a failed
			// argument bind.
			return Compound.nil;
		}
		/// <summary>
		/// The immediate branch is CheckFirstFunctor. The AmpCall branch is wrapped in a
		/// GenericPromise labelled 11 and combined with it through interleave. The state array
		/// order {exp, frame, env, globals} must match the casts under label 11 in call. The frame
		/// stored is the same starting frame that the immediate branch received.
		/// </summary>
		public Flowable InterleaveOperandPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable first = CheckFirstFunctor(exp, cframe, env, globals);
			return first.interleave(new GenericPromise((DelayedCallInterface)this, 11, new object[] { exp, frame, env, globals }));
		}
		/// <summary>
		/// Target of label 11. It re-enters CheckFunctorOperands with the arguments stored in the
		/// promise.
		/// </summary>
		public Flowable DelayOperandCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckFunctorOperands(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only AmpCall-headed expressions and passes the list after the functor to
		/// SequenceOperands. Anything else gives theEmptyStream.
		/// </summary>
		public Flowable CheckFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
				return SequenceOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two operands. The first is skipped without a check, and the second must
		/// pass CheckOperandFunctor. Every frame from that match goes to SequenceOperandsFrom
		/// through label 10, together with the operands after the second. Example: (f (AmpParamList
		/// a) b) skips f, binds Expression to a, and continues with (b). An operand list of () or
		/// (f) gives theEmptyStream.
		/// </summary>
		public Flowable SequenceOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable frames = CheckOperandFunctor(exp.car, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Starts the loop with iseg equal to the remaining list. iseg itself is only carried into
		/// the label 9 state.
		/// </summary>
		public Flowable SequenceOperandsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SequenceOperandLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining operands. ReturnOperandFrame accepts each one and hands back the
		/// current frame, so while it yields a singleton stream the loop moves to the next operand
		/// with that frame. Any other result is flattened by re-entering this loop through label 9
		/// for each of its frames. At the end it returns cframe, the frame this call received.
		/// Example: remaining (b c) with frame F steps past b and c and returns F.
		/// </summary>
		public Flowable SequenceOperandLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable frames = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				// An empty result stops the walk early. exp is not nil here, so
				// FinishOperandSequence turns it into theEmptyStream.
				if ((frames = ReturnOperandFrame(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
					return FinishOperandSequence(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!frames.isSingletonStream()) {
					// The state array {rest, iseg, env, globals} matches the casts under label 9.
					// The frame for each element arrives as the call argument.
					return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)frames.getHead();
			}
			return FinishOperandSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any operand. It returns the incoming frame unchanged and adds no bindings.
		/// </summary>
		public Flowable ReturnOperandFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole list was consumed. A non-nil exp, meaning operands are
		/// left, gives theEmptyStream.
		/// </summary>
		public Flowable FinishOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the second AmpCall operand against (AmpParamList x) and binds Expression to x
		/// through AddOperandBinding.
		/// </summary>
		public Flowable CheckOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return AddOperandBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element after AmpParamList, so (AmpParamList) and (AmpParamList a
		/// b) both fail. The binding goes onto cframe, the frame handed in by the caller.
		/// </summary>
		public Flowable AddOperandBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Immediate branch of the interleave. The expression itself must be (AmpParamList x), and
		/// Expression is bound to x.
		/// </summary>
		public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return AddFirstBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rule as AddOperandBinding: exactly one operand, bound to Expression on the given
		/// frame.
		/// </summary>
		public Flowable AddFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binder for closureid 2. It applies the same single-element rule as
		/// BindSingleOperand.
		/// </summary>
		public Flowable BindLoneOperand(Compound exp, Environment env, Globals globals) {
			Frame bind = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				bind = bind.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return bind;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to EvaluateConditionalBody; the Expression binding is already in env.
		/// </summary>
		public Flowable EvaluateLoneBindings(Environment env, Globals globals) {
			return EvaluateConditionalBody(env, globals);
		}
		/// <summary>
		/// Tries four shapes in a fixed order and returns on the first match. First, an operand
		/// equal to Value9, either directly or inside the AmpCall shape. Then operand Value34, then
		/// operand Value13, then any single operand, bound to Chcode. The last check accepts every
		/// one-operand AmpParamList form, so moving it earlier would hide the three constant cases.
		/// </summary>
		public Flowable EvaluateConditionalBody(Environment env, Globals globals) {
			Sexp e = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable binds = null;
			Frame frame = PairFrame.nil;
			// The Value9 checks return their frame without adding bindings, so the frame adjoined
			// here is the empty PairFrame.nil.
			if ((binds = InterleaveConditionPromise(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				// GenerateCsharp is compared by reference with Globals.FALSE. If it is that
				// object, this case gives Compound.nil instead of a string form.
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					// Slot 100 is also read by EvaluateRootBody and EvaluateRootSimpleBody.
					// Whichever runs first builds the list (CharBackslash CharT), and all three
					// then share that object.
					Compound chars = CachedLists.CompoundSlot100;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharT, Compound.nil));
						CachedLists.CompoundSlot100 = chars;
					}
					// StringSymbol gets the two-character list as its argument list, and
					// CsStringKeyword gets a one-element list holding that result.
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// Reached only when neither Value9 shape matched.
			if ((binds = CheckFunctorFour(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					// Slot 103 holds (CharBackslash CharQuote) and is shared with the root bodies.
					Compound chars = CachedLists.CompoundSlot103;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharQuote, Compound.nil));
						CachedLists.CompoundSlot103 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// Reached only after the Value9 and Value34 cases fail.
			if ((binds = CheckFunctorThree(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					// Slot 102 holds (CharBackslash CharR) and is shared with the root bodies.
					Compound chars = CachedLists.CompoundSlot102;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharR, Compound.nil));
						CachedLists.CompoundSlot102 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// The catch-all single-operand case. Unlike the three cases above, it does not read
			// GenerateCsharp.
			if ((binds = CheckFunctorTwo(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				// innerFuncall is a second lookup of the same FuncallKeyword symbol, used for the
				// inner call form.
				Flowable innerFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound chrW = CachedLists.CompoundSlot97;
				if (chrW == null) {
					chrW = new Compound(CachedLists.ChrWName, Compound.nil);
					CachedLists.CompoundSlot97 = chrW;
				}
				// conversion is funcall applied to (id(ChrWName), ForceType(AmpLong(), Chcode)).
				// Chcode here is the operand bound by AddSecondBinding.
				Flowable conversion = innerFuncall.apply(id.apply(chrW, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Chcode).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable toStringId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound toStringName = CachedLists.CompoundSlot104;
				if (toStringName == null) {
					toStringName = new Compound(CachedLists.ToStringName, Compound.nil);
					CachedLists.CompoundSlot104 = toStringName;
				}
				// The returned form is funcall applied to one argument: the dot form that joins
				// conversion with id(ToStringName).
				return funcall.apply(dot.apply(conversion.crossCons(toStringId.apply(toStringName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			// The frame returned here is discarded; when no shape matched, the method returns
			// Compound.nil.
			binds = ReturnFrameUnchanged(e, PairFrame.nil, env, globals);
			return Compound.nil;
		}
		/// <summary>
		/// Returns the frame it is given; here that is always PairFrame.nil.
		/// </summary>
		public Flowable ReturnFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Matches (AmpParamList x) with exactly one operand, whatever its value.
		/// </summary>
		public Flowable CheckFunctorTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return AddSecondBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Chcode, not Expression, so the output form in EvaluateConditionalBody reads the
		/// operand through Chcode.
		/// </summary>
		public Flowable AddSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Chcode, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches (AmpParamList v) only when v equalp CachedLists.Value13.
		/// </summary>
		public Flowable CheckFunctorThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckEmptyOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly one operand that is equalp to Value13. The frame passes through unchanged,
		/// with no binding added.
		/// </summary>
		public Flowable CheckEmptyOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value13)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches (AmpParamList v) only when v equalp CachedLists.Value34.
		/// </summary>
		public Flowable CheckFunctorFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckEmptyOperandAlt(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rule as CheckEmptyOperand, but the operand is compared with Value34.
		/// </summary>
		public Flowable CheckEmptyOperandAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value34)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same structure as InterleaveOperandPromise, but for the Value9 checks. The delayed
		/// AmpCall branch uses label 8, and its state order {exp, frame, env, globals} must match
		/// call.
		/// </summary>
		public Flowable InterleaveConditionPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable first = CheckConditionFunctorAlt(exp, cframe, env, globals);
			return first.interleave(new GenericPromise((DelayedCallInterface)this, 8, new object[] { exp, frame, env, globals }));
		}
		/// <summary>
		/// Target of label 8; re-enters CheckConditionFunctor.
		/// </summary>
		public Flowable DelayConditionCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckConditionFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only AmpCall-headed expressions and passes their operand list to
		/// SequenceConditionOperands.
		/// </summary>
		public Flowable CheckConditionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
				return SequenceConditionOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first operand and requires the second to be (AmpParamList v) with v equalp
		/// Value9. Matching frames continue through label 7 with the remaining operands. Fewer than
		/// two operands gives theEmptyStream.
		/// </summary>
		public Flowable SequenceConditionOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable frames = CheckConditionOperand(exp.car, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Starts SequenceConditionLoop with iseg set to the remaining list.
		/// </summary>
		public Flowable SequenceConditionFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SequenceConditionLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as SequenceOperandLoop. Each operand is accepted unchanged, a non-singleton
		/// result is flattened through label 6, and success returns cframe.
		/// </summary>
		public Flowable SequenceConditionLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable frames = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				if ((frames = ReturnConditionFrame(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
					return FinishConditionSequence(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!frames.isSingletonStream()) {
					return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)frames.getHead();
			}
			return FinishConditionSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any operand and returns the frame unchanged.
		/// </summary>
		public Flowable ReturnConditionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Returns cframe only when no operands are left, and theEmptyStream otherwise.
		/// </summary>
		public Flowable FinishConditionSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the second AmpCall operand for the (AmpParamList v) shape.
		/// </summary>
		public Flowable CheckConditionOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckConditionEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand that is equalp to Value9; no binding is added.
		/// </summary>
		public Flowable CheckConditionEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value9)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Immediate branch for the Value9 case: the expression itself must be (AmpParamList v).
		/// </summary>
		public Flowable CheckConditionFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckConditionEmptyAlt(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as CheckConditionEmpty: one operand, equalp to Value9.
		/// </summary>
		public Flowable CheckConditionEmptyAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value9)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binder for closureid 1. It applies the same single-element rule as
		/// BindSingleOperand.
		/// </summary>
		public Flowable BindConditionOperand(Compound exp, Environment env, Globals globals) {
			Frame bind = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				bind = bind.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return bind;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to EvaluateRootBody; the Expression binding is already in env.
		/// </summary>
		public Flowable DelayRootCheck(Environment env, Globals globals) {
			return EvaluateRootBody(env, globals);
		}
		/// <summary>
		/// Same four-step order and outputs as EvaluateConditionalBody, with its own match methods.
		/// InterleaveRootPromise handles Value9 and uses labels 5, 4 and 3 for the AmpCall shape.
		/// CheckRootFunctorB handles Value34, CheckRootFunctorAlt handles Value13, and
		/// CheckRootFunctor binds Chcode for the catch-all case. Changes to either body need the
		/// same change in the other to keep their outputs alike.
		/// </summary>
		public Flowable EvaluateRootBody(Environment env, Globals globals) {
			Sexp e = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable binds = null;
			Frame frame = PairFrame.nil;
			// The Value9 frame is PairFrame.nil, so adjoining it adds no bindings.
			if ((binds = InterleaveRootPromise(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot100;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharT, Compound.nil));
						CachedLists.CompoundSlot100 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// Value34 case, reached only when the Value9 shapes fail.
			if ((binds = CheckRootFunctorB(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot103;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharQuote, Compound.nil));
						CachedLists.CompoundSlot103 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// Value13 case, reached after the Value9 and Value34 cases fail.
			if ((binds = CheckRootFunctorAlt(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable result;
				if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot102;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharR, Compound.nil));
						CachedLists.CompoundSlot102 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					result = Compound.nil;
				}
				return result;
			}
			// Catch-all single-operand case. It ignores GenerateCsharp and wraps Chcode in
			// ForceType(AmpLong()) before the ChrWName call.
			if ((binds = CheckRootFunctor(e, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)binds.getHead());
				Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable innerFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound chrW = CachedLists.CompoundSlot97;
				if (chrW == null) {
					chrW = new Compound(CachedLists.ChrWName, Compound.nil);
					CachedLists.CompoundSlot97 = chrW;
				}
				Flowable conversion = innerFuncall.apply(id.apply(chrW, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Chcode).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable toStringId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound toStringName = CachedLists.CompoundSlot104;
				if (toStringName == null) {
					toStringName = new Compound(CachedLists.ToStringName, Compound.nil);
					CachedLists.CompoundSlot104 = toStringName;
				}
				return funcall.apply(dot.apply(conversion.crossCons(toStringId.apply(toStringName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			// The returned frame is not used; the method returns Compound.nil on no match.
			binds = ReturnEmptyFrame(e, PairFrame.nil, env, globals);
			return Compound.nil;
		}
		public Flowable ReturnEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Matches any one-operand (AmpParamList x) and binds Chcode to x through AddRootBinding.
		/// </summary>
		public Flowable CheckRootFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return AddRootBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand, bound to Chcode on the given frame.
		/// </summary>
		public Flowable AddRootBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Chcode, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches (AmpParamList v) only when v equalp Value13.
		/// </summary>
		public Flowable CheckRootFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckRootEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckRootEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value13)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches (AmpParamList v) only when v equalp Value34.
		/// </summary>
		public Flowable CheckRootFunctorB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckRootEmptyB(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckRootEmptyB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value34)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The immediate branch is CheckRootFunctorC. The AmpCall branch is deferred through a
		/// GenericPromise labelled 5, whose state order {exp, frame, env, globals} must match call.
		/// </summary>
		public Flowable InterleaveRootPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable first = CheckRootFunctorC(exp, cframe, env, globals);
			return first.interleave(new GenericPromise((DelayedCallInterface)this, 5, new object[] { exp, frame, env, globals }));
		}
		/// <summary>
		/// Target of label 5; re-enters CheckRootSequence.
		/// </summary>
		public Flowable DelayRootPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckRootSequence(exp, cframe, env, globals);
		}
		public Flowable CheckRootSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
				return SequenceRootOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first AmpCall operand and requires the second to be (AmpParamList v) with v
		/// equalp Value9. Matching frames continue through label 4.
		/// </summary>
		public Flowable SequenceRootOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable frames = CheckRootOperand(exp.car, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Starts SequenceRootLoop with iseg set to the remaining list.
		/// </summary>
		public Flowable SequenceOperandsRoot(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SequenceRootLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as SequenceOperandLoop, with flattening through label 3.
		/// </summary>
		public Flowable SequenceRootLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable frames = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				if ((frames = ReturnRootFrame(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
					return FinishRootSequence(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!frames.isSingletonStream()) {
					return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)frames.getHead();
			}
			return FinishRootSequence(exp, cframe, env, globals);
		}
		public Flowable ReturnRootFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Returns cframe only when the list is fully consumed.
		/// </summary>
		public Flowable FinishRootSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckRootOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckRootEmptyC(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// One operand, equalp to Value9; the frame passes through unchanged.
		/// </summary>
		public Flowable CheckRootEmptyC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value9)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckRootFunctorC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckRootEmptyD(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as CheckRootEmptyC, for the immediate branch.
		/// </summary>
		public Flowable CheckRootEmptyD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value9)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binder for closureid 0. It applies the same single-element rule as
		/// BindSingleOperand.
		/// </summary>
		public Flowable BindRootOperand(Compound exp, Environment env, Globals globals) {
			Frame bind = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				bind = bind.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return bind;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateRootSimple(Environment env, Globals globals) {
			return EvaluateRootSimpleBody(env, globals);
		}
		/// <summary>
		/// Matches (AmpParamList x), or the AmpCall shape whose second operand is that form, and
		/// binds Charcode to x. It then picks an output by the value of x. If no shape matches, it
		/// returns Compound.nil at once.
		/// </summary>
		public Flowable EvaluateRootSimpleBody(Environment env, Globals globals) {
			Sexp e = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable binds = null;
			Frame frame = PairFrame.nil;
			if ((binds = InterleaveSimplePromise(e, frame, env, globals)) == KStream.theEmptyStream) {
				return Compound.nil;
			}
			// Unlike the other bodies, this frame holds a real binding, Charcode, which all the
			// later lookups read.
			env = env.adjoin((Frame)binds.getHead());
			Flowable result;
			// numeric is Globals.FALSE when GenerateCsharp is that object. Otherwise it is the
			// result of NumberQuery applied to Charcode. Because of this, the escape cases below
			// are tried only when both tests pass.
			Flowable numeric = (object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.NumberQuery).apply(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil), null, globals);
			if ((object)numeric.getHead() != (object)Globals.FALSE) {
				// EqualsSymbol is applied to (Value9, Charcode). A true result selects the cached
				// (CharBackslash CharT) list from slot 100.
				if ((object)env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(CachedLists.Value9.crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot100;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharT, Compound.nil));
						CachedLists.CompoundSlot100 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(CachedLists.Value10.crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot101;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharN, Compound.nil));
						CachedLists.CompoundSlot101 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(CachedLists.Value13.crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot102;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharR, Compound.nil));
						CachedLists.CompoundSlot102 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(CachedLists.Value34.crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
					Flowable csString = env.lookupVariable(SymbolCatalog.CsStringKeyword);
					Flowable stringSymbol = env.lookupVariable(SymbolCatalog.StringSymbol);
					Compound chars = CachedLists.CompoundSlot103;
					if (chars == null) {
						chars = new Compound(CachedLists.CharBackslash, new Compound(CachedLists.CharQuote, Compound.nil));
						CachedLists.CompoundSlot103 = chars;
					}
					result = csString.apply(stringSymbol.apply(chars, null, globals).crossCons(Compound.nil), null, globals);
				} else {
					// No escape value matched. The form is funcall of the dot form joining
					// funcall(id(ChrName), Charcode) with id(ToStringName). Charcode is passed
					// without ForceType here.
					Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
					Flowable innerFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
					// Slot 105 caches (ChrName); it is shared by both the numeric fallback and the
					// non-numeric branch.
					Compound chr = CachedLists.CompoundSlot105;
					if (chr == null) {
						chr = new Compound(CachedLists.ChrName, Compound.nil);
						CachedLists.CompoundSlot105 = chr;
					}
					Flowable conversion = innerFuncall.apply(id.apply(chr, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals);
					Flowable toStringId = env.lookupVariable(SymbolCatalog.IdKeyword);
					Compound toStringName = CachedLists.CompoundSlot104;
					if (toStringName == null) {
						toStringName = new Compound(CachedLists.ToStringName, Compound.nil);
						CachedLists.CompoundSlot104 = toStringName;
					}
					result = funcall.apply(dot.apply(conversion.crossCons(toStringId.apply(toStringName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
			} else {
				// Reached when GenerateCsharp is Globals.FALSE or NumberQuery answered FALSE.
				// Example: with GenerateCsharp FALSE, even a Charcode equal to Value9 ends up here
				// and is wrapped in ForceType(AmpLong()).
				Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable innerFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound chr = CachedLists.CompoundSlot105;
				if (chr == null) {
					chr = new Compound(CachedLists.ChrName, Compound.nil);
					CachedLists.CompoundSlot105 = chr;
				}
				Flowable conversion = innerFuncall.apply(id.apply(chr, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable toStringId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound toStringName = CachedLists.CompoundSlot104;
				if (toStringName == null) {
					toStringName = new Compound(CachedLists.ToStringName, Compound.nil);
					CachedLists.CompoundSlot104 = toStringName;
				}
				result = funcall.apply(dot.apply(conversion.crossCons(toStringId.apply(toStringName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			return result;
		}
		/// <summary>
		/// The immediate branch is CheckSimpleFunctor. The AmpCall branch uses a GenericPromise
		/// labelled 2, with state {exp, frame, env, globals}.
		/// </summary>
		public Flowable InterleaveSimplePromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable first = CheckSimpleFunctor(exp, cframe, env, globals);
			return first.interleave(new GenericPromise((DelayedCallInterface)this, 2, new object[] { exp, frame, env, globals }));
		}
		/// <summary>
		/// Target of label 2; re-enters CheckSimpleSequence.
		/// </summary>
		public Flowable DelayRootSimple(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckSimpleSequence(exp, cframe, env, globals);
		}
		public Flowable CheckSimpleSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
				return SequenceSimpleOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first AmpCall operand and binds Charcode to the single operand of the second,
		/// (AmpParamList x). Frames continue through label 1.
		/// </summary>
		public Flowable SequenceSimpleOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable frames = CheckSimpleOperand(exp.car, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Starts SequenceSimpleLoop with iseg set to the remaining list.
		/// </summary>
		public Flowable SequenceSimpleRoot(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SequenceSimpleLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as SequenceOperandLoop, with flattening through label 0. Success returns
		/// cframe, which here holds the Charcode binding.
		/// </summary>
		public Flowable SequenceSimpleLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable frames = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				if ((frames = ReturnSimpleFrame(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
					return FinishSimpleSequence(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!frames.isSingletonStream()) {
					return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)frames.getHead();
			}
			return FinishSimpleSequence(exp, cframe, env, globals);
		}
		public Flowable ReturnSimpleFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable FinishSimpleSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckSimpleOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return CheckSimpleEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Charcode to the single operand; any value is accepted.
		/// </summary>
		public Flowable CheckSimpleEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Charcode, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckSimpleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return AddSimpleBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Immediate branch: the expression itself must be (AmpParamList x), and Charcode is bound
		/// to x.
		/// </summary>
		public Flowable AddSimpleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Charcode, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the promises and flatmap functions built above. Labels 11,
		/// 8, 5 and 2 are the delayed AmpCall checks, with state {exp, frame, env, globals}. Labels
		/// 10, 7, 4 and 1 resume sequencing, with state {rest, env, globals} and the frame passed
		/// as arg. Labels 9, 6, 3 and 0 resume the loops, with state {rest, iseg, env, globals} and
		/// the frame as arg. A label with no case returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 11 :
					result = DelayOperandCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 10 :
					result = SequenceOperandsFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9 :
					result = SequenceOperandLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8 :
					result = DelayConditionCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7 :
					result = SequenceConditionFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6 :
					result = SequenceConditionLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 5 :
					result = DelayRootPromise((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 4 :
					result = SequenceOperandsRoot((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3 :
					result = SequenceRootLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2 :
					result = DelayRootSimple((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1 :
					result = SequenceSimpleRoot((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0 :
					result = SequenceSimpleLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four bodies apply runs; the valid values are 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. The environment goes to the ClosureAtom base and is the env that
		/// apply extends.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the binder for closureid and runs the matching body in env extended by
		/// the new frame. If binding fails, the result depends on exp. If exp is the very
		/// CallXOperator object, the result is theEmptyStream. Any other SymbolAtom is returned as
		/// is. Anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable binds = null;
			switch (closureid) {
				case 3 :
					binds = BindSingleOperand(args, env, globals);
					if (binds != KStream.theEmptyStream) {
						result = EvaluateBindings(env.adjoin((Frame)binds.getHead()), globals);
					}
					break;
				case 2 :
					binds = BindLoneOperand(args, env, globals);
					if (binds != KStream.theEmptyStream) {
						result = EvaluateLoneBindings(env.adjoin((Frame)binds.getHead()), globals);
					}
					break;
				case 1 :
					binds = BindConditionOperand(args, env, globals);
					if (binds != KStream.theEmptyStream) {
						result = DelayRootCheck(env.adjoin((Frame)binds.getHead()), globals);
					}
					break;
				case 0 :
					binds = BindRootOperand(args, env, globals);
					if (binds != KStream.theEmptyStream) {
						result = EvaluateRootSimple(env.adjoin((Frame)binds.getHead()), globals);
					}
					break;
			}
			// Only a failed argument bind reaches this fallback; a body that returned Compound.nil
			// is passed through unchanged.
			if (binds == KStream.theEmptyStream) {
				// CallXOperator is compared by reference, so only that exact object gives the
				// empty stream.
				if ((object)exp == (object)SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep closureid and take the new environment; null is passed for globals because
		/// the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {			
			return new AmbClosure(closureid, env, null);
		}
	}
}
