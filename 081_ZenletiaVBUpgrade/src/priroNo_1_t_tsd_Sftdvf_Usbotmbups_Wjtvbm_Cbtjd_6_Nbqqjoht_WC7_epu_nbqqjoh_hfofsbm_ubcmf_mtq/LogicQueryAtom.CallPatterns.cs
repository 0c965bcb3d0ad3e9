/*
 * Matches call, dot-access and parameter-list s-expressions and rewrites a matched expression into
 * a new tree. Each matcher takes an expression, a frame, the environment and globals, and returns
 * a stream of frames. A failed match returns KStream.theEmptyStream; a successful one returns the
 * extended frame as a single solution. Matchers for nested parts are chained with flatmap, so
 * every frame produced for one operand feeds the match of the rest. TranslateExpressionCases reads
 * the bound Expression variable and tries three cases in order, using only the first solution of
 * the first case that matches. Compounds that are built repeatedly are cached in VbRuntimeNames on
 * first use and reused by later calls.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
	public partial class LogicQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Succeeds only when exp has CallType as its functor; the operand list after the functor
		/// then goes to MatchCallOperands with the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The checked result is assigned back to exp and cast to Compound, so a non-null
			// result must be a compound; its cdr drops the functor and keeps only the operands.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
				return MatchCallOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first operand as a dot pattern and then continues with the remaining
		/// operands, once for each frame the dot match yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty operand list fails, so a call with no operands never matches here.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The remaining operands, env and globals are packed into the internal function
				// that flatmap applies to each frame from MatchDotPattern; that frame becomes the
				// starting frame for matching the rest.
				return MatchDotPattern(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals})));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Mirrors MatchCallOperands, but the first operand must be a parameter-list pattern; an
		/// empty list yields no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchParamListPattern(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals})));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the whole list by passing exp as both segment arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindStatementSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds: the frame, extended with a Statement binding, is itself returned as the
		/// single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The segment atom is built from exp with Compound.nil as its end, so it covers exp
			// through to the end of the list.
			return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Statement, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Succeeds only for a ParamListType node; the argument check is delegated to
		/// MatchEmptyArguments2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
				return MatchEmptyArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an empty argument list and returns the incoming frame unchanged, so
		/// ParamList() matches and ParamList(a) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exp is headed by DotType; its two operands are then bound by
		/// BindDotOperands22.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return BindDotOperands22(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The operands must number exactly two: for Dot(obj, member), SymbolX is bound to obj and
		/// SymbolY to member. One or three operands give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands22(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				// Each addBinding result is stored back into cframe, so the second binding is
				// added to the frame that already holds SymbolX.
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car)));
				// Advances to the second operand; the second advance leaves exp at the end of the
				// list, and exp is not read afterwards.
				exp = exp.cdr;
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts from an empty frame rather than a caller's frame, so the only binding in the
		/// result is Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition holds only when exp is non-nil and its cdr is nil, that is, a
			// one-element list. For (e) the result binds Expression to e; for () or (a b) it is
			// the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car)));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates unchanged; the case logic lives in TranslateExpressionCases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return TranslateExpressionCases(env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateExpressionCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value bound to Expression; it is the tree that all three
			// case matchers test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp structure = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The frame from the first solution is adjoined to env so that SymbolX, bound by
			// BindDotOperands22 during matching, can be looked up while the replacement tree is
			// built.
			if (!((result = MatchFirstCase(structure, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				// Builds an IfMarker node with three arguments. The first is
				// ArrowRes(GreaterThanType(Call(Id Val, ParamList(Call(Dot(X, Id GetText),
				// ParamList()))), ZeroAtomValue)). The second is SeqMarker(CallMarker(DotMarker(Id
				// ClipboardType, Id SetText), ForceType(StringType(), the same Val call))). The
				// third is SeqMarker(CallMarker(DotMarker(Id ClipboardType, Id Clear))). SymbolX
				// is the only value taken from the match. The cached Val and GetText compounds are
				// shared by both places that use them.
				return env.lookupVariable(SymbolCatalog.IfMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GreaterThanType).apply(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.IdType).apply((VbRuntimeNames.PendingCompound107 != null ? VbRuntimeNames.PendingCompound107 : (VbRuntimeNames.PendingCompound107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Val, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply((VbRuntimeNames.PendingCompound112 != null ? VbRuntimeNames.PendingCompound112 : (VbRuntimeNames.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.GetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.ZeroAtomValue)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound116 != null ? VbRuntimeNames.PendingCompound116 : (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound106 != null ? VbRuntimeNames.PendingCompound106 : (VbRuntimeNames.PendingCompound106 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.SetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.IdType).apply((VbRuntimeNames.PendingCompound107 != null ? VbRuntimeNames.PendingCompound107 : (VbRuntimeNames.PendingCompound107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Val, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply((VbRuntimeNames.PendingCompound112 != null ? VbRuntimeNames.PendingCompound112 : (VbRuntimeNames.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.GetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound116 != null ? VbRuntimeNames.PendingCompound116 : (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound105 != null ? VbRuntimeNames.PendingCompound105 : (VbRuntimeNames.PendingCompound105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Clear, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} if (!((result = ProcessDisjunctionTail(structure, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				return RunAllGoalsWithLookup(env, globals);
			} else {
				// Third and last case: after its first frame is adjoined, the rest of the work is
				// done by TranslateLiteralValue.
				if (!((result = ChainConjunction(structure, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
					return TranslateLiteralValue(env, globals);
				} else {
					// When no case matches, the translation yields Compound.nil, not the empty
					// stream.
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}

		/// <summary>
		/// LiteralValueFrmt is defined from GetIntLiteralValue applied to Frmt, and ResFrmt from
		/// SolveAlternatives. Each is forced at once so that its value exists before the test
		/// below. LiteralValueFrmt must be defined first because IsLiteralValueMatched reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateLiteralValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.LiteralValueFrmt, env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ResFrmt, SolveAlternatives(env, globals)))).forceAllSolutions();
			// The head is compared by reference with Globals.FALSE, so any head other than that
			// object counts as a match.
			if (IsLiteralValueMatched(env, globals).getHead() != (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
				return ExecuteSequencedGoals(env, globals);
			} else {
				// On no match, LogWasNotUpgraded is applied to the list (SetText, Expr), and its
				// result becomes the translation.
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.SetText)).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Gives a boolean atom that reports whether the LiteralValueFrmt value yields at least one
		/// solution from MatchExcludingTagTwo; the frames themselves are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLiteralValueMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp structure = env.lookupVariable(SymbolCatalog.LiteralValueFrmt).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only emptiness is checked: a single solution from either alternative is enough to
			// return TRUE.
			if (!((result = MatchExcludingTagTwo(structure, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Combines two alternative matches of exp. ExcludeTagTwo runs now, and the second
		/// alternative is wrapped in a promise that is built only when it is needed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExcludingTagTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is saved for the promise, so the second alternative starts from
			// the same frame as the first.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fstate = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			first = (ExcludeTagTwo(exp, cframe, env, globals));
			// interleave merges the solutions of the first stream with those of the deferred
			// second stream into one result stream.
			return first.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{exp, fstate, env, globals}));
		}
	}
}
