/*
 * Implements four special forms in one closure type, with closureid choosing the form: 3 Font, 2
 * ForeColor, 1 Name, 0 BackColor. apply first requires a one-element argument list and binds that
 * element to UpgradeSymbols.Expression in a fresh frame. The chosen Eval method reads the element
 * back, matches it as a DotRef compound with exactly two operands, and binds those to SymbolX and
 * SymbolY. On a match it evaluates ThisExpr, applies IdOp to a cached one-element list holding the
 * form's member name atom, and hands both results to the DotOp function. When the argument bind
 * fails, apply uses a fallback keyed on its exp parameter: the empty stream for CallXOperator, the
 * symbol itself for any SymbolAtom, otherwise an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
	using System;
	[Serializable()]
	public class SpecialFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Binds the Font form's argument list. For args (e) it returns a new frame binding
		/// Expression to e. For an empty list, or a longer one such as (a b), it returns
		/// KStream.theEmptyStream, which apply reads as a failed bind. env and globals are not read
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFontArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the empty PairFrame, so the returned frame holds only the Expression
			// binding and nothing from the caller's environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// The negated test passes only when exp is not nil and its cdr is nil, that is exactly
			// one element. The nil test comes first, so the || short-circuits and exp.cdr is never
			// read on the empty list.
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				pcframe = pcframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The frame itself is returned as the Flowable. apply later calls getHead on it
				// and casts the result back to Frame before adjoining.
				retVal = pcframe;
				return retVal;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// apply calls this with env already extended by the BindFontArgs frame; it only forwards
		/// to the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFont(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalFontBody(env, globals);
		}
		/// <summary>
		/// Turns the bound argument into a DotOp call. On a DotRef match the result is whatever
		/// DotOp returns; otherwise the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFontBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Reads back the single argument that BindFontArgs bound. getHead takes the first
			// value of the Flowable returned by the lookup.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cFrameFlowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// MatchFontDotRef returns either a frame holding SymbolX and SymbolY or
			// theEmptyStream. It starts from the empty cframe, so the frame holds only those two
			// bindings.
			if (!((cFrameFlowable = 
			   MatchFontDotRef(exp ,cframe ,env ,globals)
			) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Adjoining the match frame means the lookups below resolve against an environment
				// that also carries SymbolX and SymbolY.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cFrameFlowable.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fh = env.lookupVariable(UpgradeSymbols.DotOp);
				// ThisExpr is applied with an empty argument list and a null expression. Its
				// result becomes the first part of the argument passed to DotOp.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcName = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcParams = env.lookupVariable(UpgradeSymbols.IdOp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound funcParams1;
				// The one-element list (FontName) is built on first use and kept in
				// VbMemberAtoms.CompoundSlot030. Every later Font evaluation reuses that same
				// instance, so the cached list must not be altered after it is stored.
				if (VbMemberAtoms.CompoundSlot030 != null) funcParams1 = VbMemberAtoms.CompoundSlot030; else {
					funcParams1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.FontName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMemberAtoms.CompoundSlot030 = funcParams1;
				}
				// IdOp is applied to (FontName), and its result is crossConsed with Compound.nil.
				// The ThisExpr result is then crossConsed with that, so ThisExpr's value comes
				// first and IdOp's second. DotOp receives this combined argument with a null
				// expression.
				retVal = 
				 fh.apply(
				     funcName.crossCons(
				         funcParams.apply(funcParams1
					     , null,
					     globals)
				         .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
				return retVal;
			} else {
				cFrameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A non-DotRef or wrong-arity expression gives Compound.nil, not theEmptyStream.
				// apply's fallback tests only the bind result, so it is not triggered here and nil
				// is returned to the caller.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by DotRef. On a match, the
		/// cdr of the returned compound, the part after its car, goes on to BindFontDotRefParts.
		/// env and globals are only passed through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null) {
				return BindFontDotRefParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For operands (a b), extends cframe with SymbolX = a and then SymbolY = b, and returns
		/// the extended frame. One operand, or three such as (a b c), gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFontDotRefParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Requiring a length of exactly 2 guarantees that both car reads below find an
			// element.
			if (exp.Length() == 2) {
				// addBinding's return value is reassigned each time, so the frame that is returned
				// carries both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element check and Expression binding as BindFontArgs, used when closureid is 2.
		/// (a) binds a, while () or (a b) yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForeColorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// True only for a list of exactly one element; the nil test short-circuits before cdr
			// is read.
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				pcframe = pcframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				retVal = pcframe;
				return retVal;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards to EvalForeColorBody once apply has adjoined the argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForeColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalForeColorBody(env, globals);
		}
		/// <summary>
		/// Follows the same steps as EvalFontBody; only the member name atom ForeColorName and its
		/// cache slot CompoundSlot031 differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForeColorBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cFrameFlowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// A failed DotRef match sends control to the else branch, which returns Compound.nil.
			if (!((cFrameFlowable = 
			   MatchForeColorDotRef(exp ,cframe ,env ,globals)
			) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The SymbolX and SymbolY frame is adjoined before DotOp, ThisExpr and IdOp are
				// looked up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cFrameFlowable.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fh = env.lookupVariable(UpgradeSymbols.DotOp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcName = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcParams = env.lookupVariable(UpgradeSymbols.IdOp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound funcParams1;
				// (ForeColorName) is created once and shared through CompoundSlot031 by every
				// later ForeColor call.
				if (VbMemberAtoms.CompoundSlot031 != null) funcParams1 = VbMemberAtoms.CompoundSlot031; else {
					funcParams1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.ForeColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMemberAtoms.CompoundSlot031 = funcParams1;
				}
				// DotOp receives the ThisExpr result crossConsed with the IdOp result for
				// (ForeColorName).
				retVal = 
				 fh.apply(
				     funcName.crossCons(
				         funcParams.apply(funcParams1
					     , null,
					     globals)
				         .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
				return retVal;
			} else {
				cFrameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A non-matching expression yields Compound.nil, and apply returns it without
				// taking its fallback.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// A null result from the functor check means the expression is not a DotRef form; the
		/// operands after the car go on to the binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForeColorDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null) {
				return BindForeColorDotRefParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds operands (a b) as SymbolX = a and SymbolY = b; any other length gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForeColorDotRefParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Name form's argument binder, used when closureid is 1. It accepts exactly one
		/// element and binds it to Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// Passes only when exp is non-nil with a nil cdr.
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				pcframe = pcframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				retVal = pcframe;
				return retVal;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards to EvalNameBody with the argument frame already adjoined by apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalNameBody(env, globals);
		}
		/// <summary>
		/// Same pipeline as the Font and ForeColor bodies, using NameName and cache slot
		/// CompoundSlot088.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cFrameFlowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// The match starts from the empty cframe, so the returned frame holds only SymbolX and
			// SymbolY.
			if (!((cFrameFlowable = 
			   MatchNameDotRef(exp ,cframe ,env ,globals)
			) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The adjoined frame is recovered from the match result with getHead and a cast to
				// Frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cFrameFlowable.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fh = env.lookupVariable(UpgradeSymbols.DotOp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcName = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcParams = env.lookupVariable(UpgradeSymbols.IdOp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound funcParams1;
				// CompoundSlot088 holds the shared (NameName) list once it has been created, and
				// later calls reuse it.
				if (VbMemberAtoms.CompoundSlot088 != null) funcParams1 = VbMemberAtoms.CompoundSlot088; else {
					funcParams1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.NameName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMemberAtoms.CompoundSlot088 = funcParams1;
				}
				// DotOp is applied to the ThisExpr result joined with IdOp applied to (NameName).
				retVal = 
				 fh.apply(
				     funcName.crossCons(
				         funcParams.apply(funcParams1
					     , null,
					     globals)
				         .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
				return retVal;
			} else {
				cFrameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No match gives Compound.nil, and apply passes that through unchanged.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Accepts only a DotRef-headed expression and passes the operands after its car to the
		/// binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null) {
				return BindNameDotRefParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands bind SymbolX and SymbolY; other counts give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameDotRefParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The BackColor form's argument binder, used when closureid is 0, with the same
		/// one-element rule as the others.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBackColorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// Exactly one element is required; the empty list and longer lists both fail.
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (System.Object) exp.cdr != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				pcframe = pcframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				retVal = pcframe;
				return retVal;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards to EvalBackColorBody after apply has adjoined the argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvalBackColorBody(env, globals);
		}
		/// <summary>
		/// Same pipeline again, using BackColorName and cache slot CompoundSlot032.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBackColorBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cFrameFlowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal;
			// theEmptyStream from the matcher selects the else branch.
			if (!((cFrameFlowable = 
			   MatchBackColorDotRef(exp ,cframe ,env ,globals)
			) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The SymbolX and SymbolY frame is adjoined before the three operator lookups.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cFrameFlowable.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fh = env.lookupVariable(UpgradeSymbols.DotOp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcName = env.lookupVariable(UpgradeSymbols.ThisExpr).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcParams = env.lookupVariable(UpgradeSymbols.IdOp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound funcParams1;
				// CompoundSlot032 caches (BackColorName) after the first BackColor evaluation.
				if (VbMemberAtoms.CompoundSlot032 != null) funcParams1 = VbMemberAtoms.CompoundSlot032; else {
					funcParams1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.BackColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMemberAtoms.CompoundSlot032 = funcParams1;
				}
				// DotOp gets the ThisExpr result joined with IdOp's result for (BackColorName).
				retVal = 
				 fh.apply(
				     funcName.crossCons(
				         funcParams.apply(funcParams1
					     , null,
					     globals)
				         .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
				return retVal;
			} else {
				cFrameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// An unmatched expression yields Compound.nil rather than the empty stream.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// The functor check against DotRef gates the binder; a null result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBackColorDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null) {
				return BindBackColorDotRefParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds operands (a b) to SymbolX and SymbolY, or returns theEmptyStream for any other
		/// length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBackColorDotRefParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Selects the form apply runs: 3 Font, 2 ForeColor, 1 Name, 0 BackColor. It is set by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public int closureid = (0);
		/// <summary>
		/// env is handed to the ClosureAtom base constructor; the globals argument is not stored.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. It binds args with the matching Bind method and, on success,
		/// runs the matching Eval method in the inherited env extended by the argument frame. exp
		/// is read only by the fallback after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable Head = null;
			bool rConditional;
			// For example, with closureid 3 and args (e), BindFontArgs returns a frame binding
			// Expression to e, and EvalFont runs on env plus that frame. With args (a b), Head is
			// theEmptyStream and EvalFont is skipped.
			switch (closureid) {
				case 3:
					Head = BindFontArgs (
					 args,env,globals);
					// theEmptyStream marks a failed bind, and the check after the switch then
					// decides the result.
					rConditional = Head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!rConditional) {
						// The bound frame is recovered with getHead, cast to Frame and adjoined,
						// so EvalFontBody can look up Expression.
						retVal = 
					EvalFont (
					 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Head.getHead()),globals);
					}
					break;
				case 2:
					Head = BindForeColorArgs (
					 args,env,globals);
					rConditional = Head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!rConditional) {
						// On success the ForeColor evaluation runs in env extended with its
						// Expression frame.
						retVal = 
					EvalForeColor (
					 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Head.getHead()),globals);
					}
					break;
				case 1:
					Head = BindNameArgs (
					 args,env,globals);
					rConditional = Head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!rConditional) {
						// On success the Name evaluation runs in env extended with its Expression
						// frame.
						retVal = 
					EvalName (
					 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Head.getHead()),globals);
					}
					break;
				case 0:
					Head = BindBackColorArgs (
					 args,env,globals);
					rConditional = Head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!rConditional) {
						// On success the BackColor evaluation runs in env extended with its
						// Expression frame.
						retVal = 
					EvalBackColor (
					 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Head.getHead()),globals);
					}
					break;
			}
			// The fallback runs only when the argument bind returned theEmptyStream. A successful
			// bind keeps the Eval result, even when that result is Compound.nil.
			rConditional = Head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (rConditional) {
				// If exp is CallXOperator, the result is the empty stream.
				rConditional = exp == UpgradeSymbols.CallXOperator;
				if (rConditional) {
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Any other SymbolAtom is returned unchanged as the result.
					rConditional = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (rConditional) {
						retVal = exp;
					} else {
						// Any other exp ends evaluation with OutOfTheLanguageException, which
						// carries exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Creates a closure for the same form bound to the given env. Passing null for globals has
		/// no effect, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SpecialFormClosure(this.closureid, env, null);
		}
	}
}
