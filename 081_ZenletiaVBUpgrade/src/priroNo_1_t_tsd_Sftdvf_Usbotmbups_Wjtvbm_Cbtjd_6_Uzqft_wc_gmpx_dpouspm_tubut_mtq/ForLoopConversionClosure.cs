/*
 * Decides how a loop described by environment variables (Counter, Start, End, NextStmt,
 * StatementName and others) is rewritten, and stores the rewritten form in Result. ConvertFor
 * drives the work: it splits off the statement that follows the loop, looks up the counter's type,
 * and tries to read the bounds as LBound/UBound (or zero/UBound) of one array. When a chain of
 * checks on that array and the counter passes, it runs ConvertToArrayForEach, then builds either a
 * string foreach with ConvertToStringForEach or a counted loop with ConvertToFor. The Match*
 * methods are hand-written pattern matchers: each returns a frame of bindings on success and
 * KStream.theEmptyStream on failure, and they are chained through flatmap, interleave and the
 * numeric labels that call dispatches. Methods share state only through variables they define and
 * set in the environment, so the order of calls matters.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Each instance carries a closureid that selects which of three entry points apply runs;
	/// getcopy rebuilds an instance with the same id over another environment.
	/// </summary>
	[Serializable]
	public class ForLoopConversionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closure 2; it takes no arguments and works only through variables in
		/// env. ForeachInfo starts as nil, so it has content only if ConvertToArrayForEach runs.
		/// NxtFor is then computed. IsEmptySegment of NextStmt is passed through
		/// OrSingleRemainingStatement, which yields a non-FALSE value when NextStmt is empty or has
		/// exactly one element. In that case NxtFor is a segment built from Next; otherwise it is a
		/// segment holding only the first element of NextStmt. Example: with three statements in
		/// NextStmt, NxtFor holds the first of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertFor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ForeachInfo, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.NxtFor, (object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentFirst).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Next).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// nxtForNotEmpty negates IsEmptySegment on NxtFor. The statement after it drops the
			// first element of NextStmt with SegmentRest only when NxtFor is non-empty and
			// NextStmt has more than one element, which is exactly the case where NxtFor was taken
			// from that first element; otherwise it evaluates TRUE and leaves NextStmt alone.
			// Continuing the example, three statements become two, and the first survives only in
			// NxtFor.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtForNotEmpty = (object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NxtFor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((object) ((object) nxtForNotEmpty.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolAtoms.GreaterSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentLength).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.OneIntegerAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(VbSymbolAtoms.NextStmt, env.lookupVariable(VbSymbolAtoms.SegmentRest).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.CounterType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// CounterType is read from the symbol table for Counter just before this call. The
			// call hands the counter's name and that type to the rules manager under VarInForAtom.
			// ConvertToFor reuses CounterType for the condition, the update and the ForceType of
			// the start value, so it must be defined before either branch below runs.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.SubAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.VarInForAtom)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.Counter)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.TheArray, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.TypeFromArray, GetArrayTypeFromBounds(env,globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.IsBeingTransformedToForeach, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ResTypeFromArray, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.TypeFromArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.SeqStatement, env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Before this point, TheArray is defined as nil and GetArrayTypeFromBounds then runs;
			// it assigns TheArray only when Start and End match the array-bounds shapes and
			// returns the element type, or nil, as TypeFromArray. IsBeingTransformedToForeach
			// starts as FALSE, ResTypeFromArray is TypeFromArray passed through ToResArrow, and
			// SeqStatement wraps the spliced StatementName values in SeqMarker. The first check
			// rejects element types that IsStructOrEnum reports as struct or enum.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notStructOrEnum = (object) env.lookupVariable(VbSymbolAtoms.IsStructOrEnum).apply(env.lookupVariable(VbSymbolAtoms.TypeFromArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// canConvert ends up non-FALSE only when every nested check passes; each failing
			// branch assigns FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable canConvert;
			if ((object) notStructOrEnum.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// notNull negates IsNull applied to the element type.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull = (object) env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.TypeFromArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// The && chain short-circuits: ArrayUsedAsExp runs only for a non-null element
				// type, and CounterNotUsed only after ArrayUsedAsExp succeeds over SeqStatement.
				// CounterNotUsed receives the counter and the statements as rewritten by
				// ChangeArrayItem. ChangeArrayItem is given the indexing call TheArray(Counter),
				// built as CallMarker over ParamListMarker, together with a NothingMarker value.
				if ((object) notNull.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolAtoms.ArrayUsedAsExp).apply(env.lookupVariable(VbSymbolAtoms.TheArray).crossCons(env.lookupVariable(VbSymbolAtoms.SeqStatement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					&& (object) env.lookupVariable(VbSymbolAtoms.CounterNotUsed).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.ChangeArrayItem).apply(env.lookupVariable(VbSymbolAtoms.CallMarker).apply(env.lookupVariable(VbSymbolAtoms.TheArray).crossCons(env.lookupVariable(VbSymbolAtoms.ParamListMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.NothingMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SeqStatement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// This check covers the whole enclosing routine. VarUsedInCode looks for the
					// counter's name in the result of ReplaceWithEmptySeq applied to CurrentSub
					// and Self. notUsedInCode is its negation, so any reported use blocks the
					// conversion.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notUsedInCode = (object) env.lookupVariable(VbSymbolAtoms.VarUsedInCode).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.Counter)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ReplaceWithEmptySeq).apply(env.lookupVariable(VbSymbolAtoms.CurrentSub).crossCons(env.lookupVariable(VbSymbolAtoms.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					if ((object) notUsedInCode.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// canConvert is the negation of IsVarAssigned. IsVarAssigned is called
						// with IsStruct of ResTypeFromArray, the indexing expression
						// TheArray(Counter) rebuilt from IdMarker nodes over the two name strings,
						// and SeqStatement. A non-FALSE answer makes canConvert FALSE.
						canConvert = (object) env.lookupVariable(VbSymbolAtoms.IsVarAssigned).apply(env.lookupVariable(VbSymbolAtoms.IsStruct).apply(env.lookupVariable(VbSymbolAtoms.ResTypeFromArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CallMarker).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.TheArray)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ParamListMarker).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.Counter)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SeqStatement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					else
					{
						// A use of the counter name reported by VarUsedInCode rules out the array
						// foreach.
						canConvert = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
				}
				else
				{
					// Reached for a null element type, or when ArrayUsedAsExp or CounterNotUsed
					// returned FALSE.
					canConvert = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				// Struct and enum element types never take the array foreach path here.
				canConvert = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((object) canConvert.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ConvertToArrayForEach(env,globals)).forceAllSolutions();
			// The preceding statement runs ConvertToArrayForEach only for a non-FALSE canConvert.
			// That call sets ItemName and ForeachInfo and turns IsBeingTransformedToForeach to
			// TRUE, a flag ConvertToFor reads below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isDirectForEach;
			// The string foreach is considered only when GenerateCSharp is not FALSE.
			if ((object) env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// A direct string foreach needs Start equal to the integer-one atom and
				// IsStringLengthLoop to succeed, that is, End is a Len call on a String variable
				// used only through Mid. Example: Start 1 gives IsStringLengthLoop's answer; Start
				// 0 gives FALSE without End being matched.
				isDirectForEach = (object) env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.Start).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.OneIntegerAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsStringLengthLoop(env,globals);
			}
			else
			{
				// Without GenerateCSharp the counted-loop path is always taken.
				isDirectForEach = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.IsDirectForEach, isDirectForEach))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.Result, (object) env.lookupVariable(VbSymbolAtoms.IsDirectForEach).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ConvertToFor(env,globals)) : ConvertToStringForEach(env,globals)))).forceAllSolutions();
			// Before this, IsDirectForEach is stored and Result is built: ConvertToStringForEach
			// when IsDirectForEach is non-FALSE, otherwise ConvertToFor. The next statement
			// applies only to a counted-loop Result. It calls SetForeachInfo on Result with
			// ForeachInfo, which is still nil unless ConvertToArrayForEach ran. A string foreach
			// Result gets no such call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDirectForEach = (object) env.lookupVariable(VbSymbolAtoms.IsDirectForEach).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((object) notDirectForEach.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.SetForeachInfo, env.lookupVariable(VbSymbolAtoms.Result)).apply(env.lookupVariable(VbSymbolAtoms.ForeachInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Returns the Result variable itself, the same value SetForeachInfo was invoked on.
			return env.lookupVariable(VbSymbolAtoms.Result);
		}
		/// <summary>
		/// Builds a foreach over the characters of the string in StrId, which
		/// CheckStringUsedOnlyByMid assigns before this runs. The method first defines StrIdResult
		/// and StrCharIdResult as the ToResArrow forms of StrId and StrCharId. StrCharId is only
		/// looked up here, not defined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertToStringForEach(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.StrIdResult, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StrId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.StrCharIdResult, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StrCharId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Registers the loop's character variable with the rules manager under
			// VarInForEachAtom. The arguments are its name, its complete name from the symbol
			// table, its result form, the CharMarker type and the result form of the string.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.SubAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.VarInForEachAtom)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.StrCharId)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.StrCharId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.StrCharIdResult).crossCons(env.lookupVariable(VbSymbolAtoms.CharMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.StrIdResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).forceAllSolutions();
			// The foreach takes the character variable, the string and a body. The body starts
			// from the SeqMarker of StatementName, which RemoveMidUses rewrites given StrId and
			// Counter. ToResArrow converts that result, and FixCharRef is then applied with the
			// character variable's name. FixCharRef therefore works on the body after its Mid uses
			// have been rewritten.
			return env.lookupVariable(VbSymbolAtoms.ForEachOperator).apply(env.lookupVariable(VbSymbolAtoms.StrCharIdResult).crossCons(env.lookupVariable(VbSymbolAtoms.StrIdResult).crossCons(env.lookupVariable(VbSymbolAtoms.FixCharRef).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.StrCharId)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.RemoveMidUses).apply(env.lookupVariable(VbSymbolAtoms.StrId).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Builds a counted loop. When the array foreach was chosen (IsBeingTransformedToForeach
		/// not FALSE), FixedStart and FixedEnd are Start and End as they stand; otherwise they go
		/// through ExtractBasicForValue, with StartAtom and TRUE or with EndAtom and FALSE.
		/// ResCounter is the counter's result form. ResCondition comes from ConvertForCondition
		/// given CounterType, Counter, FixedEnd and the integer-one atom. ResUpdate comes from
		/// ConvertForUpdate given CounterType, Counter and the same one atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertToFor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.FixedStart, (object) env.lookupVariable(VbSymbolAtoms.IsBeingTransformedToForeach).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ExtractBasicForValue).apply(env.lookupVariable(VbSymbolAtoms.Start).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.StartAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(VbSymbolAtoms.Start)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.FixedEnd, (object) env.lookupVariable(VbSymbolAtoms.IsBeingTransformedToForeach).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ExtractBasicForValue).apply(env.lookupVariable(VbSymbolAtoms.End).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.EndAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(VbSymbolAtoms.End)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ResCounter, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ResCondition, env.lookupVariable(VbSymbolAtoms.ConvertForCondition).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.FixedEnd).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.OneIntegerAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ResUpdate, env.lookupVariable(VbSymbolAtoms.ConvertForUpdate).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.OneIntegerAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// ForOperator is looked up now and applied last, after the control, body and trailing
			// segment are built.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forOperator = env.lookupVariable(VbSymbolAtoms.ForOperator);
			// The control part holds, in order, the assignment of ResCounter to FixedStart forced
			// to CounterType, then ResCondition, then the elements of ResUpdate spliced in by
			// crossAppend rather than added as one item.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forControl = env.lookupVariable(VbSymbolAtoms.ForControlOperator).apply(env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(env.lookupVariable(VbSymbolAtoms.ResCounter).crossCons(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.FixedStart).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ResCondition).crossCons(env.lookupVariable(VbSymbolAtoms.ResUpdate).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			// The body is InnerFor over the spliced StatementName, wrapped in SeqMarker and then
			// passed through ToResArrow.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forBody = env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.InnerFor).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// Repeats ConvertFor's emptiness test on NxtFor, since only the environment variable,
			// not ConvertFor's local, is visible here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtForNotEmpty = (object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NxtFor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// The statement split off by ConvertFor is placed after the loop body. An empty NxtFor
			// becomes an empty Segment; otherwise its ToResArrow form is used. Either way the
			// elements are spliced in, so ForOperator receives the control, the body, and then
			// those elements.
			return forOperator.apply(forControl.crossCons(forBody.crossCons(((object) nxtForNotEmpty.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NxtFor).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Decides whether End is a Len call with one argument naming a String variable that is
		/// used only through Mid. A successful match binds StrSymbol to that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsStringLengthLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of End's value is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp endExp = env.lookupVariable(VbSymbolAtoms.End).getHead();
			// Matching starts from an empty PairFrame; each successful matcher step passes on a
			// frame extended with its bindings.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match is recognised by reference equality with the shared
			// KStream.theEmptyStream.
			if((match = MatchLenCall(endExp,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the first matched frame makes StrSymbol visible to
				// CheckStringUsedOnlyByMid. env is a parameter, so the caller's variable still
				// refers to the original environment.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (match.getHead())));
				return CheckStringUsedOnlyByMid(env,globals);
			}
			else
			{
				// Without the Len shape the loop is not a direct string foreach.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Sets StrId to the matched string. When GenerateCSharp is not FALSE, it answers whether the
		/// string is declared as String and is used only through Mid with the counter inside this
		/// statement. When GenerateCSharp is FALSE, it returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStringUsedOnlyByMid(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.setVariable(VbSymbolAtoms.StrId, env.lookupVariable(VbSymbolAtoms.StrSymbol))).forceAllSolutions();
			// notCSharp negates GenerateCSharp. When called from ConvertFor, this method is
			// reached only when GenerateCSharp is not FALSE, so there the first branch is taken.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notCSharp = (object) env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			if((object) notCSharp.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// IsEqual between the symbol-table type of StrSymbol and StringMarker() decides
				// first. Only a String type goes on to UsedOnlyMid, which receives the string, the
				// counter and StatementName.
				return (object) env.lookupVariable(VbSymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.StrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolAtoms.UsedOnlyMid).apply(env.lookupVariable(VbSymbolAtoms.StrSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives back the node when its functor is CallMarker and null
		/// otherwise; the node's argument list (cdr) then goes to MatchLenCallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.CallMarker)) != null)
			{
				return MatchLenCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be Id(Len). Each frame that match yields is continued by label 8
		/// in call, which matches the remaining arguments through MatchLenCallParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLenId(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument, and it must be a ParamListMarker node. The test
		/// is true for an empty list or for more than one element, and either case fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				return MatchLenParamList(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ParamListMarker node and passes its arguments to MatchLenParamArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.ParamListMarker)) != null)
			{
				return MatchLenParamArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one parameter and binds it to StrSymbol, so Len() and Len(a, b) yield no
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				// The extended frame returned by addBinding is the one-frame result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StrSymbol,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an IdMarker node and checks its arguments in MatchLenIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IdMarker)) != null)
			{
				return MatchLenIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLenIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Id node must have exactly one argument, equalp to LenAtom. The frame passes
			// through unchanged because nothing is bound at this step.
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.car.equalp(VisualBasicTokens.LenAtom)) != true ? true : false) == false)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rewrites the loop as a foreach over TheArray. RemovedStatForeach is defined as an empty
		/// Segment, and ItemName is first defined as BlankPlaceholderAtom and assigned with
		/// setVariable further down.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertToArrayForEach(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.RemovedStatForeach, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ItemName, VisualBasicTokens.BlankPlaceholderAtom))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemName;
			// The item variable's name depends on the array expression. When TheArray's head is of
			// type VbNamesReference, a fresh name is generated from the array's name with
			// UnderscoreItemAtom appended; otherwise it is generated from ItemAtom alone.
			if ((object) IsVbNamesReference(env,globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				itemName = env.lookupVariable(VbSymbolAtoms.GenerateNewName).apply(env.lookupVariable(VbSymbolAtoms.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.TheArray)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.UnderscoreItemAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// The one-element argument list over ItemAtom is built on first use and cached in
				// the static VisualBasicTokens.CompoundSlot24; later calls reuse the same
				// Compound.
				itemName = env.lookupVariable(VbSymbolAtoms.GenerateNewName).apply((VisualBasicTokens.CompoundSlot24 != null ? VisualBasicTokens.CompoundSlot24 : ((VisualBasicTokens.CompoundSlot24) = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicTokens.ItemAtom,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// The generated name replaces the placeholder in ItemName.
			env.setVariable(VbSymbolAtoms.ItemName, itemName).forceAllSolutions();
			// Declares the new item variable in the symbol table with TypeFromArray as its type.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ItemName).crossCons(env.lookupVariable(VbSymbolAtoms.TypeFromArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Reports the counter's name to the rules manager under NotUsedVariableAtom. The
			// statement after it stores in ForeachInfo a Segment of four values: the element
			// result type, then the result forms of the item Id, the array and the indexing call
			// TheArray(Counter). ConvertFor later passes ForeachInfo to SetForeachInfo.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.SubAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.NotUsedVariableAtom)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.Counter)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			(env.setVariable(VbSymbolAtoms.ForeachInfo, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.ResTypeFromArray).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.ItemName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.TheArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.CallMarker).apply(env.lookupVariable(VbSymbolAtoms.TheArray).crossCons(env.lookupVariable(VbSymbolAtoms.ParamListMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			// Applies the ForToForEachAtom rule with TypeFromArray, the spliced elements of
			// ForeachInfo and the empty RemovedStatForeach segment; ForeachInfo must be set before
			// this call.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.SubAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.ForToForEachAtom)).crossCons(env.lookupVariable(VbSymbolAtoms.TypeFromArray).crossCons(env.lookupVariable(VbSymbolAtoms.ForeachInfo).crossAppend(env.lookupVariable(VbSymbolAtoms.RemovedStatForeach).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
			// Setting the flag to TRUE makes ConvertToFor keep Start and End as they are instead
			// of passing them through ExtractBasicForValue. ConvertFor forces the returned
			// setVariable result.
			return env.setVariable(VbSymbolAtoms.IsBeingTransformedToForeach, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Returns TRUE when the head of TheArray is of type VbNamesReference according to
		/// AMHelper.isType, FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVbNamesReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbSymbolAtoms.TheArray).getHead();
			if(MatchVbNamesReference(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns a one-frame success, with cframe unchanged, or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbNamesReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbNamesReference,expr,env,globals)) != true)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Builds Bag(Start, End) and matches it against two shapes, both with UBound(a) as the
		/// upper bound: lower bound LBound(a), or lower bound the zero integer atom. Example: Start
		/// LBound(v) with End UBound(v) binds Arr to v, and so does Start 0 with End UBound(v).
		/// Start 1 matches nothing, so the result is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetArrayTypeFromBounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundsExp = env.lookupVariable(VbSymbolAtoms.Bag).apply(env.lookupVariable(VbSymbolAtoms.Start).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As in IsStringLengthLoop, only the first matched frame is used.
			if((match = MatchBoundsBag(boundsExp,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame carries Arr for DefineArrayType.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (match.getHead())));
				return DefineArrayType(env,globals);
			}
			else
			{
				// With no bounds match TypeFromArray becomes nil, and TheArray keeps the nil that
				// ConvertFor gave it.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Assigns TheArray from the matched Arr and defines ArrType as Arr's type from the symbol
		/// table, both before the element type is extracted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.setVariable(VbSymbolAtoms.TheArray, env.lookupVariable(VbSymbolAtoms.Arr))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(VbSymbolAtoms.ArrType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Arr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// ArrType has to be defined first because GetArrayElementType reads it from the
			// environment.
			return GetArrayElementType(env,globals);
		}
		/// <summary>
		/// Expects ArrType to be an ArrayMarker node whose first argument is the element type. It
		/// returns TypeSymbol from the match, or nil when ArrType has another shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetArrayElementType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arrayTypeExp = env.lookupVariable(VbSymbolAtoms.ArrType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((match = MatchArrayType(arrayTypeExp,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (match.getHead())));
				return env.lookupVariable(VbSymbolAtoms.TypeSymbol);
			}
			else
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Accepts an ArrayMarker node and passes its arguments to MatchArrayTypeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.ArrayMarker)) != null)
			{
				return MatchArrayTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one argument and binds the first to TypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.TypeSymbol,exp.car));
				// The remaining arguments, possibly none, are handed on.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchArrayTypeRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds R to a SegmentAtom over the remaining arguments. This step never fails, so both
		/// ArrayMarker(T) and ArrayMarker(T, x, y) match with TypeSymbol bound to T.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.R,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts a Bag node and passes its arguments to MatchBoundsBagArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundsBag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.Bag)) != null)
			{
				return MatchBoundsBagArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is the lower bound, tried by MatchLowerBound. Each frame that step
		/// yields goes through label 7 to MatchUpperBound with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundsBagArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLowerBound(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must remain, and it is matched as the UBound call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpperBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				return MatchUBoundCall(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a Call node and passes its arguments to MatchUBoundCallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.CallMarker)) != null)
			{
				return MatchUBoundCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be Id(UBound). Label 6 continues each frame with the rest
		/// through MatchUBoundCallParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchUBoundId(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument, which must be a ParamListMarker node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				return MatchUBoundParamList(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ParamListMarker node and passes its arguments to MatchUBoundParamArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.ParamListMarker)) != null)
			{
				return MatchUBoundParamArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one parameter; unlike its siblings, this test puts the failure branch
		/// first. A lower bound LBound(a) has already bound Arr, so the parameter must then be
		/// equalp to it: LBound(a) with UBound(b) fails. After a zero lower bound Arr is unbound,
		/// and the parameter is bound here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == true)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A non-null value means the lower-bound match already bound Arr.
				if(cframe.getValue(VbSymbolAtoms.Arr) != null)
				{
					if((cframe.getBinding(VbSymbolAtoms.Arr).firstValue().equalp(exp.car)) != true)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// First binding of Arr, reached only after a zero lower bound.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Arr,exp.car));
				}
				return cframe;
			}
		}
		/// <summary>
		/// Accepts an IdMarker node and checks its arguments in MatchUBoundIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IdMarker)) != null)
			{
				return MatchUBoundIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Id node's only argument must be equalp to UBoundAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUBoundIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.car.equalp(VisualBasicTokens.UBoundAtom)) != true ? true : false) == false)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries both lower-bound shapes. The stream from the LBound call match is interleaved with
		/// a promise, label 5, that checks for the zero atom. savedFrame keeps the incoming frame
		/// for that alternative. An expression fits at most one of the two shapes, so at most one
		/// frame comes out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLowerBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			match = MatchLBoundCall(exp,cframe,env,globals);
			return match.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, savedFrame, env, globals }));
		}
		/// <summary>
		/// Succeeds without binding anything when the expression is equalp to ZeroIntegerAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroLowerBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp.equalp(VisualBasicTokens.ZeroIntegerAtom)) != true)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Accepts a Call node and passes its arguments to MatchLBoundCallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.CallMarker)) != null)
			{
				return MatchLBoundCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be Id(LBound). Label 4 continues each frame with the rest
		/// through MatchLBoundCallParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLBoundId(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument, which must be a ParamListMarker node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				return MatchLBoundParamList(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ParamListMarker node and passes its arguments to MatchLBoundParamArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.ParamListMarker)) != null)
			{
				return MatchLBoundParamArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Arr to the single parameter; MatchUBoundParamArgs later compares the UBound
		/// argument against it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : false) == false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Arr,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an IdMarker node and checks its arguments in MatchLBoundIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IdMarker)) != null)
			{
				return MatchLBoundIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Id node's only argument must be equalp to LBoundAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLBoundIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.car.equalp(VisualBasicTokens.LBoundAtom)) != true ? true : false) == false)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation, label 3, for ConvertFor's IsEmptySegment test on NextStmt. A non-FALSE
		/// answer, meaning NextStmt is empty, passes through. A FALSE answer is replaced by IsEqual
		/// of SegmentLength(NextStmt) and 1, checked through label 2. The net value is non-FALSE
		/// when NextStmt is empty or has exactly one element. Example: length 2 gives FALSE, so
		/// ConvertFor splits off the first statement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrSingleRemainingStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The answer must already be a constant; a symbolic one raises UnknownErrorException.
			if((arg.symbolicP()) == true)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == true)
			{
				// The length comparison passes through CheckConstantCondition, so a symbolic
				// result also raises there.
				return env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.SegmentLength).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicTokens.OneIntegerAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation, label 2, requiring the length comparison to have reduced to a constant.
		/// FALSE and any other constant pass through unchanged; a symbolic value raises
		/// UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((arg.symbolicP()) == true)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == true)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Match for closure 1. The first argument goes through the library's MatchSchArgs with
		/// FSymbolMatcher as the element matcher, then through SchMatcherInternalFunction for Sch.
		/// MatchSchRest, via label 0, then checks each resulting frame against the remaining
		/// arguments. An empty argument list yields no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ForLoopConversionClosure.FSymbolMatcher(env),null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VbSymbolAtoms.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ForLoopConversionClosure.FSymbolMatcher(env),null),exp.car,env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument, equalp to the value bound to FSymbol in the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (cframe.getBinding(VbSymbolAtoms.FSymbol).firstValue().equalp(exp.car)) != true ? true : false) == false)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result for closure 1: CaretOperator applied to Sch and an empty SeqMarker. Sch is looked
		/// up in the environment extended by the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSchSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.CaretOperator).apply(env.lookupVariable(VbSymbolAtoms.Sch).crossCons(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match for closure 0, which takes exactly two arguments and binds the first to CSymbol
		/// and the second to FSymbol. Example: arguments (x y) bind CSymbol to x and FSymbol to y,
		/// and GetCSymbol then returns x. One or three arguments yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCAndFArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.FSymbol,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns CSymbol's value from the match frame adjoined by apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.CSymbol);
		}
		/// <summary>
		/// Resumes a suspended match step or continuation. label selects the method to run, and
		/// state holds the values captured when the GenericInternalFunction or GenericPromise was
		/// created. arg is the value produced by the previous step: a frame for the matcher labels,
		/// a constant for labels 2 and 3.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Labels 8, 7, 6, 4 and 0 continue an argument match: state[0] is the rest of the
				// argument list and arg the frame from the previous step.
				case 8:
					result = MatchLenCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				case 7:
					result = MatchUpperBound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				case 6:
					result = MatchUBoundCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				// Label 5 ignores arg and uses the frame saved in state[1], because it is the
				// alternative to the LBound call match rather than a continuation of it.
				case 5:
					result = MatchZeroLowerBound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					break;
				case 4:
					result = MatchLBoundCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				// Labels 3 and 2 are the constant checks for ConvertFor's NxtFor choice; state
				// holds env and globals.
				case 3:
					result = OrSingleRemainingStatement(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]));
					break;
				case 2:
					result = CheckConstantCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]));
					break;
				// Label 1 comes from closure 1 under CallXOperator. It adjoins the frame to the
				// closure's own env, storing the result in the static
				// InternalFunction.addjoinresult field, then builds the result from it.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg.getHead())));
					result = BuildSchSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]));
					break;
				case 0:
					result = MatchSchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the entry point in apply: 0, 1 or 2.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env is passed to the base class.
		/// </summary>
		public ForLoopConversionClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Applies the closure to args. Closure 2 takes no arguments and runs ConvertFor; closure 1
		/// matches args with MatchSchArguments and closure 0 with MatchCAndFArguments. exp is
		/// compared by reference with VbSymbolAtoms.CallXOperator, which decides whether all frames
		/// are used and what a failed match returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch(closureid)
			{
				case 2:
					// Any argument given to closure 2 counts as a failed match.
					if((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true)
					{
						// An empty PairFrame stands for the single successful match with no
						// bindings.
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ConvertFor(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (frames.getHead()))),globals);
					}
					else
					{
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					frames = MatchSchArguments(args,env,globals);
					if((frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
					{
						// Outside CallXOperator only the first frame is used.
						if((exp == VbSymbolAtoms.CallXOperator) == false)
						{
							result = BuildSchSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (frames.getHead()))),globals);
						}
						else
						{
							// Under CallXOperator every frame becomes a result through label 1.
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 0:
					frames = MatchCAndFArguments(args,env,globals);
					if((frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
					{
						result = GetCSymbol(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (frames.getHead()))),globals);
					}
					break;
			}
			// Failed match: under CallXOperator the result is the empty stream, so the caller sees
			// no solutions. Otherwise a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if((frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true)
			{
				if((exp == VbSymbolAtoms.CallXOperator) == true)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the closure into another environment with the same closureid; globals is passed
		/// as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ForLoopConversionClosure(this.closureid,env,null);
		}


			/// <summary>
			/// Element matcher given to MatchSchArgs. It accepts any expression, binds FSymbol to
			/// it and returns the one-frame result; MatchSchRest later reads that binding.
			/// </summary>
			[Serializable]
			public class FSymbolMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
			{
				/// <summary>
				/// Set by the constructor; match works with its own env parameter.
				/// </summary>
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

				public FSymbolMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
				{
					env = e;
				}

				public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Never fails, so whether the argument matches depends only on the library
					// matcher around it and on MatchSchRest.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.FSymbol,exp));
					return cframe;
				}
			}
	}
}
