/*
 * Recognises one nested call shape and rewrites it into a chain of member and index accesses. The
 * shape is Call(DotAtom(Call(DotAtom(grid, Identifier ColumnsKey), ParamList(colKey)), Identifier
 * CellValueKey), ParamList(bookmark), ...). It becomes Value of Cells, indexed by colKey forced to
 * String, of Rows, indexed by bookmark forced to Integer, of the ResArrow result of grid. apply
 * binds the incoming arguments, RunRule runs the matcher and builds the replacement, and each
 * Match, Bind or Check method tests one layer of the tree, returning either a Frame of bindings
 * gathered so far or KStream.theEmptyStream for no match. Steps that test a list head and then its
 * rest are chained through flatmap with a labelled GenericInternalFunction, which the call
 * override maps back to the next method.
 */
#pragma warning disable 109
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable()]
public class SSDataWidgets_B_Column_CellValue  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	/// <summary>
	/// The env passed here is the inherited environment that apply later uses as the parent when
	/// binding the arguments.
	/// </summary>
	public SSDataWidgets_B_Column_CellValue ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) 
	: base (env) {
}

	/// <summary>
	/// Entry point when the closure is applied; the exp parameter is not read, so only args and
	/// globals affect the result.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment lfenv = null;
		// mmpat yields an environment in which ExpressionSymbol is bound from args, with the
		// closure's own env behind it; RunRule reads the expression back from there.
		lfenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
		return RunRule ( lfenv, globals );
	}

	/// <summary>
	/// Returns the rewritten expression when the whole pattern matches, otherwise Compound.nil;
	/// note the failure value here is the empty list, not the empty stream the inner matchers use.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	 Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// getHead takes the first element of the ExpressionSymbol value as the expression to
			// test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable iseg = null;
		// Matching starts from the empty PairFrame.nil, so the frame that comes back holds only
		// the bindings this rule adds.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// Compared by reference against the shared empty stream; any other result carries at least
		// one frame of bindings.
		if ((iseg = MatchCallForms ( exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// getHead takes the first frame; adjoining it lets the lookups below see
					// GridSymbol, ColKeySymbol and BookmarkSymbol next to the function symbols
					// already reachable from env.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) iseg.getHead());
			// Read inside out: ResArrow applied to the Grid value; Dot of that with Id(RowsKey);
			// ValInArray of that with ForceType(Integer(), Bookmark); Dot with Id(CellsKey);
			// ValInArray with ForceType(String(), ColKey); Dot with Id(ValueKey). Every argument
			// list ends in Compound.nil, and each one-key Compound given to Id is built on first
			// use and stored in its ConstantValues.MappingEntry field, so later rewrites reuse the
			// same object.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(
				env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValInArraySymbol).apply(
					env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(
						env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValInArraySymbol).apply(
							env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(
								env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
								.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry026 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry026 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.RowsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
							.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.BookmarkSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry023 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry023 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColKeySymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry024 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry024 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} else {
			// No match: the caller gets the empty Compound.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}

	/// <summary>
	/// Outermost layer: exp must have functor CallSymbol. A null result from
	/// wfeFunctorCheckExpression counts as no match; otherwise the result is cast to Compound so
	/// its cdr, the call's argument list, can go to MatchEachForm.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallForms ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null) {
			return MatchEachForm ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first call argument must be the DotAtom group checked by MatchFormGroup; for every frame
	/// that yields, flatmap resumes through call with label 3, running MatchFormsTail on the
	/// remaining arguments with that frame. An empty argument list fails at once.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachForm ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// The state array order {rest, env, globals} must match the casts in call for label 3.
			return MatchFormGroup(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The second call argument must be a ParamList holding exactly one element, bound to
	/// BookmarkSymbol; label 2 then passes whatever follows it to BindAllForms. A call with only
	/// one argument fails here, because exp is nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormsTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// Label 2 in call routes the frame from MatchIdentityForm together with exp.cdr into
			// BindAllForms.
			return MatchIdentityForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts any tail, including an empty one, so trailing call arguments never cause a mismatch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllForms ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		return BindSegment ( exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Binds FSymbol to a SegmentAtom over the tail list and returns the updated frame, which is
	/// itself the success value. Example: for arguments [DotAtom(...), ParamList(b), x, y] the
	/// segment covers [x, y]; for [DotAtom(...), ParamList(b)] it covers nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Checks the ParamList functor, then hands its contents to BindFormValue.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null) {
			return BindFormValue ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds BookmarkSymbol only when the ParamList holds exactly one element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormValue ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		// The condition is true only for a one-element list: nil fails, and a non-nil cdr means
		// two or more. Example: ParamList(b) succeeds, while ParamList() and ParamList(a, b) give
		// the empty stream.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.BookmarkSymbol, exp.car));
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first call argument must have functor DotAtomSymbol; its contents go to
	/// MatchFormGroupTail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormGroup ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null) {
			return MatchFormGroupTail ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The DotAtom's first element must be the inner Call checked by MatchFormHead; label 1 then
	/// requires exactly one more element, an Identifier equal to CellValueKey, so this DotAtom must
	/// have exactly two elements.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormGroupTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return MatchFormHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Continuation for label 1: the rest of the DotAtom must be a single element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectSingleOperand ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		// Same one-element test as BindFormValue: nil or a list of two or more fails.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return CheckOperandFunctor(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// That single element must have functor IdentifierSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null) {
			return CheckLiteralOperand ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// A pure check: succeeds with the frame unchanged, adding no binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralOperand ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		// Passes only when the Identifier holds one element that is equalp to
		// ConstantValues.CellValueKey; a missing, extra or different element gives the empty
		// stream.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellValueKey))) {
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Inner layer: the DotAtom's first element must itself have functor CallSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null) {
			return MatchFormList ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The inner call's first argument must be the DotAtom that carries the grid, via
	/// MatchOperandHead; label 0 then requires exactly one further argument, a ParamList, via
	/// ExpectSingleForm.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormList ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return MatchOperandHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Continuation for label 0: exactly one remaining inner-call argument, otherwise no match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectSingleForm ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return MatchSingleForm(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// That argument must have functor ParamListSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null) {
			return BindOperand ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds ColKeySymbol to the sole ParamList element; an empty list or one of two or more
	/// elements fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColKeySymbol, exp.car));
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The inner call's first argument must have functor DotAtomSymbol; its contents go to
	/// BindOperandList.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null) {
			return BindOperandList ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Handles both elements inline instead of through flatmap, because binding the first element
	/// cannot fail. Example: DotAtom(g, Identifier(ColumnsKey)) binds Grid to g and succeeds;
	/// DotAtom(g) fails at the second check because exp becomes nil, and DotAtom(g, i, j) fails
	/// because exp.cdr is not nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandList ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// The first element is taken as it is, with no shape check, and becomes the Grid value
			// used as ResArrow's argument in RunRule.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridSymbol, exp.car));
			// Advance past the bound element so the checks below see only the rest.
			exp = exp.cdr;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Exactly one element must remain after the grid.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return CheckFinalOperand(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The remaining element must have functor IdentifierSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFinalOperand ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null) {
			return CheckLiteralFinal ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralFinal ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
		// Passes only for a single element equalp to ConstantValues.ColumnsKey; on success the
		// frame returns unchanged, still holding the Grid binding.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))) {
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Continuation dispatcher for the GenericInternalFunction objects created above. label picks
	/// the next matcher, state is the {rest, env, globals} array stored at creation, and arg is the
	/// frame produced by the step before, cast to Frame and passed on as cframe.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = null;
		switch (label) {
			// Created in MatchEachForm: match the bookmark ParamList and the trailing arguments.
			case 3:
				rv = MatchFormsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Created in MatchFormsTail: capture all remaining call arguments under FSymbol.
			case 2:
				rv = BindAllForms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Created in MatchFormGroupTail: check the CellValueKey identifier.
			case 1:
				rv = ExpectSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Created in MatchFormList: match the ParamList that yields ColKeySymbol.
			case 0:
				rv = ExpectSingleForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
		}
		// A label outside 0 to 3 leaves rv as null.
		return rv;
	}
}
}
