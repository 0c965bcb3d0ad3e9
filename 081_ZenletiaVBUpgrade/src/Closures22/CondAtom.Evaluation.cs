/*
 * Evaluate2 decides which expression to produce for a binary comparison whose raw operands are
 * bound in env as Exp1 and Exp2 and whose operator is bound as CompOp. It first binds a set of
 * working variables in env: normalised operands Exp1T and Exp2T, their enum types, ExpNz and the
 * operand types. It then walks a long ordered chain of guards, and the first guard that passes
 * returns the result, with a plain CompOp over both operands as the last resort. Every test treats
 * a result as false only when its head is the same object as Globals.FALSE. The helper methods it
 * calls receive the same env and globals, so they see and can change the same bindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures22
{
	public partial class CondAtom : ClosureAtom
	{
		/// <summary>
		/// Before any guard runs, the unnumbered define block copies NameOp into NameOpRes and
		/// binds ExpandEnumMember to a new CondAtom built with 1, env and globals. It starts ExpNz
		/// at CompoundCache.m71244 and sets Exp1T and Exp2T to GetDefaultPropsToScalar of Exp1 and
		/// Exp2. EnumTypeExp1 and EnumTypeExp2 then come from GetEnumTypeExp of those T forms. Each
		/// define result goes through forceAllSolutions before the next line reads the binding. The
		/// enum-type bindings are made here, so a later NullString rewrite of Exp1T or Exp2T does
		/// not update them.
		/// </summary>
		public Flowable Evaluate2(Environment env, Globals globals)
		{
			// An empty argument list, passed to zero-argument calls such as Null, StringType and
			// Integer, and used as the tail when a cached one-element Compound is built.
			Compound noArgs = (Compound) Compound.nil;
			// Terminates every argument list built with crossCons; for example Exp1.crossCons(end)
			// is the one-element list holding Exp1, and a.crossCons(b.crossCons(end)) is the pair
			// a, b.
			Flowable end = (Flowable) Compound.nil;

			((Sexp) env.defineVariable(VbSymbolCatalog.NameOpRes, env.lookupVariable(VbSymbolCatalog.NameOp))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.ExpandEnumMember, (Flowable) new CondAtom(1, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.ExpNz, (Flowable) CompoundCache.m71244)).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.Exp1T, env.lookupVariable(VbSymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.Exp2T, env.lookupVariable(VbSymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.EnumTypeExp1, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.EnumTypeExp2, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals))).forceAllSolutions();

			// Non-FALSE only when Exp2T equals the Null value and the type symbol of Exp1T, looked
			// up through SymbolTable, equals StringType. In that case the next statement rebinds
			// Exp2T to the NullString value. Otherwise Globals.TRUE is forced and Exp2T keeps its
			// value. The check on Exp2T against Null runs first, so the type lookup is skipped
			// when it fails.
			Flowable exp2NullAgainstString = (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.Null).apply(noArgs, null, globals).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
				? Globals.FALSE
				: env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(end)), null, globals);
			((object) exp2NullAgainstString.getHead() == (object) Globals.FALSE ? Globals.TRUE : env.setVariable(VbSymbolCatalog.Exp2T, env.lookupVariable(VbSymbolCatalog.NullString).apply(noArgs, null, globals))).forceAllSolutions();

			// Mirror of the step above for Exp1T. It runs after the Exp2T rewrite, so the type
			// lookup here sees the already rewritten Exp2T. Swapping the two steps could change
			// which operand becomes NullString.
			Flowable exp1NullAgainstString = (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Null).apply(noArgs, null, globals).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
				? Globals.FALSE
				: env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(end)), null, globals);
			((object) exp1NullAgainstString.getHead() == (object) Globals.FALSE ? Globals.TRUE : env.setVariable(VbSymbolCatalog.Exp1T, env.lookupVariable(VbSymbolCatalog.NullString).apply(noArgs, null, globals))).forceAllSolutions();

			// Uses the raw Exp1 and Exp2, not the T forms. Because of &&, Exp2 is only tested when
			// Exp1 fails MatchWithColor. RunRuleSet runs only when neither operand matches.
			// Afterwards, in unnumbered lines, ExpNz is set to Exp2T when Exp1T equals m71244.
			// Failing that, it is set to Exp1T when Exp2T equals m71244, and otherwise it keeps
			// its starting value m71244. Exp1Type and Exp2Type are then bound from GetOnlyType of
			// the T forms.
			bool neitherMatchesWithColor = (object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).getHead() == (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).getHead() == (object) Globals.FALSE;
			(!neitherMatchesWithColor ? Globals.TRUE : RunRuleSet(env, globals)).forceAllSolutions();

			((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
				? ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
					? Globals.TRUE
					: env.setVariable(VbSymbolCatalog.ExpNz, env.lookupVariable(VbSymbolCatalog.Exp1T)))
				: env.setVariable(VbSymbolCatalog.ExpNz, env.lookupVariable(VbSymbolCatalog.Exp2T))).forceAllSolutions();

			((Sexp) env.defineVariable(VbSymbolCatalog.Exp1Type, env.lookupVariable(VbSymbolCatalog.GetOnlyType).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolCatalog.Exp2Type, env.lookupVariable(VbSymbolCatalog.GetOnlyType).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals))).forceAllSolutions();

			// Guard 1, for generated C# only. The NotEqualsKeyword test on CompOp is passed
			// through flatmap with internal function 67, and only the head of that combined result
			// is checked. Exp2 must then pass IsLiteralOrCaseChangeString and Exp1 must pass
			// IsVbaTypenamePattern. All calls go on the raw operands.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 67, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsLiteralOrCaseChangeString).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsVbaTypenamePattern).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE)
			{
				// The whole result comes from this helper; no later guard is tried.
				return SolveTwoGoalsThenChoose(env, globals);
			}

			// Guard 2 is guard 1 with the operands swapped: Exp1 must be the literal or
			// case-change string and Exp2 the typename pattern. The operator test goes through
			// internal function 65 instead.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 65, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsLiteralOrCaseChangeString).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsVbaTypenamePattern).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Reached only when guard 1 failed, so an input that passes both tests is always
				// handled by the helper above.
				return SolveTwoGoalsThenChooseAlt(env, globals);
			}

			// Guard 3: generated C#, the operator test through function 63, raw Exp2 equal to
			// m71244 and Exp1 a typename pattern. It also requires that FindTypeForTypename of
			// Exp1 is not null, that is, the IsNull head is FALSE.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 63, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsVbaTypenamePattern).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.FindTypeForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).crossCons(end), null, globals).getHead() == (object) Globals.FALSE)
			{
				// The remaining guards run only when this filtered path was not taken.
				return SolveGoalsWithFilter(env, globals);
			}

			// Guard 4 mirrors guard 3, with Exp1 equal to m71244 and Exp2 as the typename pattern.
			// Unlike guard 3, it makes no FindTypeForTypename test.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 61, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsVbaTypenamePattern).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Returns without reaching any of the later operator- or type-based rewrites.
				return SolveGoalsWithFilterAlt(env, globals);
			}

			// Guard 5 has no GenerateCSharp test, so it can fire in either output mode. Both the
			// operator test and the ReferencesErrNumber test on Exp1 are passed through flatmap,
			// with functions 59 and 57 respectively.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 59, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.ReferencesErrNumber).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).flatmap(new GenericInternalFunction(this, 57, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
			{
				// Execute, not Evaluate2, produces the result for this case.
				return Execute(env, globals);
			}

			// Guard 6 needs, besides the operator test (function 55), the raw Exp1 compared with
			// m71244 through function 53. ExpNz must differ from m71244, which rules out the case
			// where neither T operand equalled m71244 and ExpNz kept its start value. MatchesAny
			// must also pass.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 55, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 53, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.ExpNz).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
				&& (object) MatchesAny(env, globals).getHead() != (object) Globals.FALSE)
			{
				// The result comes from RunOrThrow; the name suggests it may not return normally,
				// but this method only returns whatever it yields.
				return RunOrThrow(env, globals);
			}

			// Guard 7 repeats guard 6's first three tests (functions 49 and 47) but needs
			// HasMatchingClause instead of MatchesAny. It also requires that the type symbol of
			// the first element on the with-expression stack equals TypeMarker applied to the
			// cached compound m71488. That compound is built once from z171487 and noArgs, then
			// reused.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 49, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 47, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.ExpNz).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
				&& (object) HasMatchingClause(env, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.GetFirstElementFromWithExpressionStack).apply(noArgs, null, globals).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(CompoundCache.m71488 ?? (CompoundCache.m71488 = new Compound((Sexp) CompoundCache.z171487, noArgs)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Even though the guard already ran CompOp through flatmap, the raw
				// NotEqualsKeyword test is repeated here to choose between the negated and the
				// plain form.
				if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
				{
					// NotKeyword wraps the same IdKeyword result returned on the next path; the
					// cached z171485 compound is built on first use and shared by both returns.
					return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171485 ?? (CompoundCache.z171485 = new Compound((Sexp) CompoundCache.m71484, noArgs)), null, globals).crossCons(end), null, globals);
				}
				// Plain form, used when CompOp is not NotEqualsKeyword.
				return env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171485 ?? (CompoundCache.z171485 = new Compound((Sexp) CompoundCache.m71484, noArgs)), null, globals);
			}

			// Guard 8, for generated C# only: the LessKeyword test combined with function 45, and
			// both CheckHeadIsType and CheckSecondHeadIsType passing. Only then is the operator
			// mapped to one of four cached constants below.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.LessKeyword).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 45, new object[] { env, globals })).getHead() != (object) Globals.FALSE
				&& (object) CheckHeadIsType(env, globals).getHead() != (object) Globals.FALSE
				&& (object) CheckSecondHeadIsType(env, globals).getHead() != (object) Globals.FALSE)
			{
				// Every branch of the chain below either assigns this or returns, so it is always
				// set when the final call is reached.
				Sexp comparison;
				// The operator tests run in the order Less, Greater, LessEquals, GreaterEquals,
				// and the first match picks the constant.
				if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.LessKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
				{
					// Chosen for LessKeyword.
					comparison = (Sexp) CompoundCache.z171473;
				}
				else if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.GreaterKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
				{
					// Chosen for GreaterKeyword.
					comparison = (Sexp) CompoundCache.m71472;
				}
				else if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.LessEqualsKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
				{
					// Chosen for LessEqualsKeyword.
					comparison = (Sexp) CompoundCache.z171471;
				}
				else if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.GreaterEqualsKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
				{
					// Chosen for GreaterEqualsKeyword.
					comparison = (Sexp) CompoundCache.m71470;
				}
				else
				{
					// An operator other than the four listed ends the whole evaluation with
					// Globals.FALSE instead of falling through to later guards.
					return Globals.FALSE;
				}
				// Calls ScFunCall from Helpers with the four-element list z171469, the chosen
				// constant, ArrowRes of Exp1T and ArrowRes of Exp2T, in that order.
				return MUtils.the_sexecuting(VbSymbolCatalog.ScFunCall, env.lookupVariable(VbSymbolCatalog.Helpers)).apply(((Sexp) CompoundCache.z171469).crossCons(comparison.crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)))), null, globals);
			}

			// Passes when SegmentIsAll holds for Variant against the segment of both T operands.
			// The later Boolean, Date and numeric guards test the same segment, so this Variant
			// case takes priority over them.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentIsAll).apply(env.lookupVariable(VbSymbolCatalog.Variant).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Every operand combination that matched the Variant test is handled here.
				return ResolveAllSolutions(env, globals);
			}

			// IsCommonDialogOrientationComparison receives NameOpRes, Exp1T and Exp2T in that
			// order. When it passes, the left argument of EqualsKeyword comes from comparing Exp1T
			// with z171425 through function 35, and the right is ArrowRes of Exp2T.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsCommonDialogOrientationComparison).apply(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end))), null, globals).getHead() != (object) Globals.FALSE)
			{
				// The result is built with EqualsKeyword, not with CompOp, regardless of the
				// operator bound in CompOp.
				return env.lookupVariable(VbSymbolCatalog.EqualsKeyword).apply(env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(((Sexp) CompoundCache.z171425).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { env, globals })).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)), null, globals);
			}

			// The same test with the operands swapped, tried only when the unswapped order failed.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsCommonDialogOrientationComparison).apply(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end))), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Mirror of the previous result: here the right operand goes through the z171425
				// comparison and function 33, and the left gets ArrowRes.
				return env.lookupVariable(VbSymbolCatalog.EqualsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(((Sexp) CompoundCache.z171425).crossCons(end)), null, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { env, globals })).crossCons(end)), null, globals);
			}

			// FALSE unless IsPropAccess of Exp1T with m71414 and z171415 passes; only then is
			// TestNonEmptyHead consulted. Its result is then passed through function 31 before the
			// decision.
			Flowable propAccess = (object) env.lookupVariable(VbSymbolCatalog.IsPropAccess).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(((Sexp) CompoundCache.m71414).crossCons(((Sexp) CompoundCache.z171415).crossCons(end))), null, globals).getHead() == (object) Globals.FALSE
				? Globals.FALSE
				: TestNonEmptyHead(env, globals);
			if ((object) propAccess.flatmap(new GenericInternalFunction(this, 31, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
			{
				// The property-access case resolves through DefineSolutionsVariable.
				return DefineSolutionsVariable(env, globals);
			}

			// For generated C#, when both operands have enum types and those types differ, both
			// sides are forced to Integer. Example: EnumTypeExp1 = A, EnumTypeExp2 = B gives
			// CompOp applied to ForceType(Integer, Exp1T) and ForceType(Integer, Exp2T).
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(end), null, globals).getHead() == (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(end), null, globals).getHead() == (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE)
			{
				// Each operand gets its own ForceType call, and the original CompOp is kept.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Integer).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Integer).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals);
			}

			// IsComparisonToEqual takes Exp1T, Exp2T and NameOpRes in that order. Note that
			// TransformComparisonObjects below takes CompOp first and NameOpRes last.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsComparisonToEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(end))), null, globals).getHead() != (object) Globals.FALSE)
			{
				// The same TransformComparisonObjects call is used again at the enum fallback
				// further down.
				return env.lookupVariable(VbSymbolCatalog.TransformComparisonObjects).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(end)))), null, globals);
			}

			// Passes when one raw operand matches MatchWithColor and the other, after its own
			// MatchWithColor result goes through function 29 or 26, also yields non-FALSE. The
			// Exp1-first pair is tried before the Exp2-first pair.
			if (((object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).flatmap(new GenericInternalFunction(this, 29, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
				|| ((object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end), null, globals).flatmap(new GenericInternalFunction(this, 26, new object[] { env, globals })).getHead() != (object) Globals.FALSE))
			{
				// Forces the raw Exp1 and Exp2, not the T forms, to the type TypeMarker gives for
				// the cached z171117 compound; that compound is built once from m71116 and noArgs.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(CompoundCache.z171117 ?? (CompoundCache.z171117 = new Compound((Sexp) CompoundCache.m71116, noArgs)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(CompoundCache.z171117 ?? (CompoundCache.z171117 = new Compound((Sexp) CompoundCache.m71116, noArgs)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(end)), null, globals).crossCons(end)), null, globals);
			}

			// Tests whether the complete name of EnumTypeExp2, obtained through SymbolTable and
			// GetCompleteNameSafe, equals z171379. If the inner test below fails, control falls
			// through to the next guard rather than returning.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteNameSafe, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(end), null, globals).crossCons(((Sexp) CompoundCache.z171379).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// TRUE when Exp1 has an enum type, FALSE when EnumTypeExp1 is null; the opposite
				// of the IsNull head.
				Flowable enumType1Known = (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				// The known-type flag is combined with function 23; only a non-FALSE head after
				// that selects the Short cast.
				if ((object) enumType1Known.flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
				{
					// Leaves Exp1T as ArrowRes and forces Exp2T to Short, keeping CompOp.
					return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Short).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals);
				}
			}

			// Mirror of the z171379 test on EnumTypeExp1, tried after the Exp2 version, so an
			// input matching both uses the form above.
			if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteNameSafe, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(end), null, globals).crossCons(((Sexp) CompoundCache.z171379).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// TRUE when EnumTypeExp2 is not null, FALSE when it is.
				Flowable enumType2Known = (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(end), null, globals).getHead() != (object) Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				// Function 21 makes the final decision for this mirror case.
				if ((object) enumType2Known.flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
				{
					// Forces Exp1T to Short and leaves Exp2T as ArrowRes.
					return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Short).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)), null, globals);
				}
			}

			// For generated C#, enum types that differ reach here only when at least one is null.
			// The earlier guard at 163 has already returned when both are non-null and different,
			// and neither binding changes in between.
			if ((object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE)
			{
				// True only when Exp1 has no enum type and EvaluateApplyCall yields FALSE; &&
				// skips EvaluateApplyCall when EnumTypeExp1 is not null.
				bool castSecondOperand = (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE
					&& (object) EvaluateApplyCall(env, globals).getHead() == (object) Globals.FALSE;
				// Not casting the second operand means Exp1T is cast instead.
				if (!castSecondOperand)
				{
					// Forces Exp1T to the type symbol of Exp2T and leaves Exp2T as ArrowRes.
					return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)), null, globals);
				}
				// Forces Exp2T to the type symbol of Exp1T and leaves Exp1T as ArrowRes. Example:
				// EnumTypeExp1 null, EnumTypeExp2 = E, EvaluateApplyCall FALSE gives this path.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals);
			}

			// TRUE exactly when EnumTypeExp1 is not null. Once passed through function 19, this
			// sends known-enum left operands to the same transform used at 173.
			Flowable enumTypeExp1Known = (object) env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(end), null, globals).getHead() != (object) Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			if ((object) enumTypeExp1Known.flatmap(new GenericInternalFunction(this, 19, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
			{
				// Same call as at 173, reached here through the enum-type route instead of
				// IsComparisonToEqual.
				return env.lookupVariable(VbSymbolCatalog.TransformComparisonObjects).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(end)))), null, globals);
			}

			// When every operand in the segment is Boolean, no cast is needed and both sides get
			// only ArrowRes.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentIsAll).apply(env.lookupVariable(VbSymbolCatalog.Boolean).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Plain operator form, identical to the final fallback.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)), null, globals);
			}

			// Passes when some operand is Boolean and none is Byte, Integer, Long, Double,
			// Decimal, Currency or Single. A Boolean mixed with any of those numeric types skips
			// this and is handled by the numeric guards below.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Boolean).apply(noArgs, null, globals).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE
				&& (object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Byte).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Integer).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Long).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Double).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Decimal).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Currency).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Single).apply(noArgs, null, globals).crossCons(end))))))), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE)
			{
				// Both operands are forced to Boolean individually, and CompOp is kept.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Boolean).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Boolean).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals);
			}

			// Any Date operand sends both through ForceTypes with Date and the segment. The
			// resulting list is appended to end and used directly as CompOp's argument list.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Date).apply(noArgs, null, globals).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// ForceTypes returns the argument list itself, so no per-operand crossCons is
				// built here, unlike the ForceType paths.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.Date).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).crossAppend(end), null, globals);
			}

			// When TestWellFormed passes, Exp1T is forced to Double. Exp2T, after ArrowRes, is
			// wrapped in a Helpers ScFunCall with m71334 and z171335.
			if ((object) TestWellFormed(env, globals).getHead() != (object) Globals.FALSE)
			{
				// Left side is ForceType(Double, Exp1T); right side is the ScFunCall result.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Double).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(MUtils.the_sexecuting(VbSymbolCatalog.ScFunCall, env.lookupVariable(VbSymbolCatalog.Helpers)).apply(((Sexp) CompoundCache.m71334).crossCons(((Sexp) CompoundCache.z171335).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end))), null, globals).crossCons(end)), null, globals);
			}

			// Mirror of the previous case, tried after it: EvaluateCondition selects the form
			// where the ScFunCall wraps Exp1T and Exp2T is forced to Double.
			if ((object) EvaluateCondition(env, globals).getHead() != (object) Globals.FALSE)
			{
				// Left side is the ScFunCall around ArrowRes of Exp1T; right side is
				// ForceType(Double, Exp2T).
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(MUtils.the_sexecuting(VbSymbolCatalog.ScFunCall, env.lookupVariable(VbSymbolCatalog.Helpers)).apply(((Sexp) CompoundCache.m71334).crossCons(((Sexp) CompoundCache.z171335).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(end))), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Double).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals);
			}

			// Passes when any operand is one of the seven numeric types. The list is the same set
			// as in the Boolean guard, in a different order.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Byte).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Integer).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Long).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Currency).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Decimal).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Single).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Double).apply(noArgs, null, globals).crossCons(end))))))), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Needs generated C#, EvaluateHeadCondition and EvaluateTailCondition all
				// non-FALSE, evaluated left to right with short-circuit.
				bool useEvaluate = (object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
					&& (object) EvaluateHeadCondition(env, globals).getHead() != (object) Globals.FALSE
					&& (object) EvaluateTailCondition(env, globals).getHead() != (object) Globals.FALSE;
				// When set, the plain Evaluate helper handles the numeric comparison.
				if (useEvaluate)
				{
					// Evaluate, not Evaluate2, produces the result for this branch.
					return Evaluate(env, globals);
				}
				// Otherwise both operands go through ForceTypes with NumericMark, and that list
				// becomes CompOp's arguments.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.NumericMark).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).crossAppend(end), null, globals);
			}

			// Passes when some operand is Object or the type TypeMarker gives for the cached
			// m71286 compound, built once from z171279.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Object).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(CompoundCache.m71286 ?? (CompoundCache.m71286 = new Compound((Sexp) CompoundCache.z171279, noArgs)), null, globals).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// Object-like operands resolve through EvaluateCond.
				return EvaluateCond(env, globals);
			}

			// Reached by string operands only after all Boolean, Date, numeric and Object guards
			// have failed.
			if ((object) env.lookupVariable(VbSymbolCatalog.SegmentHasSome).apply(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
			{
				// True only in generated C# for operators other than Equals and NotEquals.
				bool orderedStringComparison = (object) env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (object) Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(end)), null, globals).getHead() == (object) Globals.FALSE;
				// With this flag set, the operator is applied to a function-call result and m71244
				// rather than to the two strings directly.
				if (orderedStringComparison)
				{
					// Builds CompOp with FuncallKeyword of IdKeyword on the cached m71270
					// compound, over both operands forced to StringType, as the left argument and
					// m71244 as the right.
					return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.m71270 ?? (CompoundCache.m71270 = new Compound((Sexp) CompoundCache.z171269, noArgs)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end))), null, globals).crossCons(((Sexp) CompoundCache.m71244).crossCons(end)), null, globals);
				}
				// Only reached when the ordered path was not taken. That leaves generated C# with
				// Equals or NotEquals, or non-C# output with any operator.
				if ((object) env.lookupVariable(VbSymbolCatalog.OptionCompareText).getHead() != (object) Globals.FALSE)
				{
					// Under OptionCompareText, EqualsKeyword gets the plain call and every other
					// operator gets the negated one.
					if ((object) env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons(end)), null, globals).getHead() != (object) Globals.FALSE)
					{
						// Calls IdKeyword of the cached z171265 compound with both operands forced
						// to StringType, followed by IdKeyword of the cached z171267 compound as a
						// final argument. CompOp is not used.
						return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171265 ?? (CompoundCache.z171265 = new Compound((Sexp) CompoundCache.m71264, noArgs)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).crossAppend(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171267 ?? (CompoundCache.z171267 = new Compound((Sexp) CompoundCache.m71266, noArgs)), null, globals).crossCons(end))), null, globals);
					}
					// The same call as the Equals case, wrapped in NotKeyword.
					return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171265 ?? (CompoundCache.z171265 = new Compound((Sexp) CompoundCache.m71264, noArgs)), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).crossAppend(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.z171267 ?? (CompoundCache.z171267 = new Compound((Sexp) CompoundCache.m71266, noArgs)), null, globals).crossCons(end))), null, globals).crossCons(end), null, globals);
				}
				// Without OptionCompareText, both operands are forced to StringType and compared
				// with the original operator.
				return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.StringType).apply(noArgs, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end)), null, globals).crossCons(end)), null, globals).crossAppend(end), null, globals);
			}

			// Fallback when no guard matched: CompOp over ArrowRes of Exp1T and ArrowRes of Exp2T,
			// with no casts.
			return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(end), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(end), null, globals).crossCons(end)), null, globals);
		}
	}
}
