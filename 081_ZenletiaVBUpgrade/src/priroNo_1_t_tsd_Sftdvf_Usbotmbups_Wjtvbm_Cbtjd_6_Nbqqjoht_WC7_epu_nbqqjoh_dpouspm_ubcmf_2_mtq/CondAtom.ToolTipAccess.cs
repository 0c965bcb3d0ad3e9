/*
 * Rewrites one matched expression into a new expression tree by trying six pattern matchers in a
 * fixed order and building output for the first that succeeds. Each successful match yields a
 * frame of bindings that is adjoined to the environment, so names such as Form, Ctrl, X and Z
 * resolve to the matched parts. Output is assembled by looking up builder functions in that
 * environment and applying them to lists made with crossCons. Several branches compare a type name
 * with ControlTypeName and then either emit a call or wrap a member access in
 * LogWasNotUpgradedFunc.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	public partial class CondAtom : ClosureAtom
	{
		/// <summary>
		/// Returns the tree for the first matcher whose result is not the empty stream, or
		/// Compound.nil if none matches; an expression accepted by two matchers always gets the
		/// earlier branch's rewrite, so reordering the branches changes the output.
		/// </summary>
		public Flowable EvaluateToolTipAccess(Environment env, Globals globals)
		{
			// Only the head of the Expression binding is examined, and every matcher receives this
			// same Sexp.
			Sexp step11_matchResult = env.lookupVariable(ParserSymbols.Expression).getHead();
			Flowable step21_matchResult = null;
			// Each matcher starts from this empty frame, so bindings from a failed attempt cannot
			// leak into the next one.
			Frame step31_matchEnv = PairFrame.nil;
			
			// A match is any result other than the shared empty stream; only its head frame is
			// used, so further matches in the stream are ignored.
			if ((step21_matchResult = MatchPrefixed(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				// Adjoining the frame is what lets the lookups below see Form and Ctrl from this
				// match.
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// Builds Funcall of a Dot between ToRes(Form) and Id(ToolTipGetToolTipKey), with
				// ToRes(Ctrl) as the sole argument; each list ends in Compound.nil.
				// UnsetCompound21 is created on first use and reused by the AfterKeyword branch.
				return env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound21 ?? (ControlNameTable.UnsetCompound21 = new Compound(ControlNameTable.ToolTipGetToolTipKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((step21_matchResult = EvaluateFinalOperand(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// Same shape as the first branch, but with CallKeyword, ToolTipSetToolTipKey and a
				// second argument: Z forced to the type that StringType returns for an empty list.
				return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound20 ?? (ControlNameTable.UnsetCompound20 = new Compound(ControlNameTable.ToolTipSetToolTipKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else if ((step21_matchResult = EvaluateOperand(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// Here there is no Form receiver; the key and ToRes(Ctrl) are each wrapped in
				// DotWith as one-element lists.
				return env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.DotWith).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound19 ?? (ControlNameTable.UnsetCompound19 = new Compound(ControlNameTable.ToolTipGetTooltipKey, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.DotWith).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((step21_matchResult = EvaluateBindingList(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// Ctrl's type name is fetched through GetTypeName from the symbol table and
				// compared with TypeType(ControlTypeName); the object cast makes this a reference
				// test, so any head other than the FALSE object counts as equal.
				if (env.lookupVariable(ParserSymbols.EqualPredicate).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.TypeType).apply(ControlNameTable.UnsetCompound16 ?? (ControlNameTable.UnsetCompound16 = new Compound(ControlNameTable.ControlTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE)
				{
					// LogWasNotUpgradedFunc applied to the ToolTipTextName list returns a
					// function, which is then applied to the AndAssignType tree that assigns Z to
					// Ctrl's ToolTipTextName member.
					return env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.AndAssignType).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.DotWithType).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdType).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
				else
				{
					// Ctrl's type differs from ControlTypeName, so a Call with
					// ToolTipSetTooltipKey and a string-forced Z is emitted instead of the log.
					return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotWith).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound18 ?? (ControlNameTable.UnsetCompound18 = new Compound(ControlNameTable.ToolTipSetTooltipKey, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.DotWith).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				}
			}
			else if ((step21_matchResult = EvaluateAfterKeyword(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// True only when IsMigratingAForm is not FALSE and X's type differs from
				// ControlTypeName, the reverse of the test in the BindingList branch. With
				// IsMigratingAForm bound to FALSE, the && stops before the type lookup and the log
				// branch is taken whatever X is.
				bool isSupportedOnForm = env.lookupVariable(ParserSymbols.IsMigratingAForm).getHead() != (object)Globals.FALSE
					&& env.lookupVariable(ParserSymbols.EqualPredicate).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.TypeType).apply(ControlNameTable.UnsetCompound16 ?? (ControlNameTable.UnsetCompound16 = new Compound(ControlNameTable.ControlTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE;
				if (isSupportedOnForm)
				{
					// Emits Funcall of Id(ToolTipGetToolTipKey) with ToRes(X) as the argument,
					// with no Dot receiver.
					return env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound21 ?? (ControlNameTable.UnsetCompound21 = new Compound(ControlNameTable.ToolTipGetToolTipKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Logs a read of X's ToolTipTextName member, so unlike the assignment branches
					// there is no AndAssignType wrapper and no Z.
					return env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.IdType).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
			}
			else if ((step21_matchResult = EvaluateSequence(step11_matchResult, step31_matchEnv, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)step21_matchResult.getHead());
				// Same test as the AfterKeyword branch, evaluated against this match's own binding
				// of X.
				bool isSupportedOnForm = env.lookupVariable(ParserSymbols.IsMigratingAForm).getHead() != (object)Globals.FALSE
					&& env.lookupVariable(ParserSymbols.EqualPredicate).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.TypeType).apply(ControlNameTable.UnsetCompound16 ?? (ControlNameTable.UnsetCompound16 = new Compound(ControlNameTable.ControlTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE;
				if (isSupportedOnForm)
				{
					// Emits Call of Id(ToolTipSetToolTipKey) with ToRes(X) and Z forced to the
					// string type.
					return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound20 ?? (ControlNameTable.UnsetCompound20 = new Compound(ControlNameTable.ToolTipSetToolTipKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
				}
				else
				{
					// Logs the assignment of Z to X's ToolTipTextName member; it mirrors the
					// BindingList log, but X is used directly instead of being wrapped in
					// DotWithType.
					return env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.AndAssignType).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.IdType).apply(ControlNameTable.UnsetCompound17 ?? (ControlNameTable.UnsetCompound17 = new Compound(ControlNameTable.ToolTipTextName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
			}
			else
			{
				// No matcher applied, so callers receive the nil compound, not the empty stream,
				// as the no-match value.
				return Compound.nil;
			}
		}
	}
}
