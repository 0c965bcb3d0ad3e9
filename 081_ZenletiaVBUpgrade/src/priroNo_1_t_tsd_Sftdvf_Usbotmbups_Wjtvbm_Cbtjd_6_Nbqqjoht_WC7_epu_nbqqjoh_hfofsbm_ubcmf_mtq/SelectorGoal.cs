/*
 * Rewrites a matched expression tree into a new one built from marker functions found in the
 * environment, acting as a closure whose closureid picks one of four rule sets. apply binds the
 * single argument to Expression, and the chosen body tries its patterns in order. Most patterns
 * are chains of methods that check a functor, bind operands into a frame and pass it on through
 * flatmap continuations that re-enter through call by numeric label. The first frame of the first
 * matching pattern is adjoined to the environment before the output is built. A body with no match
 * returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	/// <summary>
	/// Every instance runs the same code, and only closureid differs. Two integer tables steer it.
	/// closureid in apply picks the rule set, and the label given to each GenericInternalFunction
	/// or GenericPromise picks the step in call. A label must stay equal to the case that handles
	/// it, and each label's state array must be in the order that case reads it.
	/// </summary>
	[System.Serializable]
	public class SelectorGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry binder for closureid 3. It succeeds only for an argument list of exactly one
		/// element: it puts that element under Expression in a new frame and returns the frame,
		/// which apply reads back with getHead. For args (E) the frame holds Expression = E. For ()
		/// or (E F) it returns theEmptyStream, and apply then falls back on its exp argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The negated test passes only when exp is non-empty and its cdr is nil, so the list
			// has exactly one element. The same test recurs in the other single-element binders
			// below.
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				// The body methods read this value back with
				// lookupVariable(SymbolCatalog.Expression), so the symbol bound here must be the
				// one they look up.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return frame;
			}
			else
			{
				// apply compares against this exact object with != and ==, so a rejection must be
				// theEmptyStream itself and not some other empty value.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called from apply with Expression already in env; it forwards unchanged to the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalFirstClauseBody(env, globals);
		}
		
		/// <summary>
		/// Tries two patterns on the bound expression. Both are a CallType call whose first operand
		/// is a two-operand DotType and whose last operand is TRUE. MatchDefinition wants a
		/// one-item ParamListType in between, and ChainFirstClause wants a two-item one. Because
		/// the arities differ, at most one can match a given tree; with neither it returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstClauseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the Expression binding; this is the tree every
			// pattern below is matched against.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// cframe is passed by value, so this variable stays PairFrame.nil for every attempt
			// and each pattern starts from an empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: CallType(DotType(X, Y), ParamListType(D), TRUE), binding SymbolX,
			// SymbolY and Data. The test compares by reference with theEmptyStream, so any other
			// stream object counts as a match.
			if ((match = MatchDefinition(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used. Adjoining it makes Data
				// visible to the lookups that build the output.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Builds FuncallMarker(DotMarker(Id ClipboardType, Id SetData), Id
				// BitmapDataFormat, ArrowRes(Data)). crossCons puts an element in front of a list,
				// so the funcall's list is the dot node followed by its two argument nodes. Each
				// Id node wraps a cached one-element compound. PendingCompound116, holding
				// ClipboardType, is shared by every output in this class.
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound109 ?? (VbRuntimeNames.PendingCompound109 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.SetData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound108 ?? (VbRuntimeNames.PendingCompound108 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.BitmapDataFormat, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.ArrowRes)).apply(env.lookupVariable(SymbolCatalog.Data).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, null, globals);
			}
			// Second pattern: CallType(DotType(X, Y), ParamListType(D, F), TRUE). It also binds
			// Expr to the whole call so that the log branch can quote it.
			if ((match = ChainFirstClause(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining must come first, because SetupSecondClause reads Frmt, Data and Expr
				// from env and defines ResFrmt in it.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return SetupSecondClause(env, globals);
			}
			{
				// No pattern matched. Compound.nil is returned, not theEmptyStream, so apply
				// passes it back as the result without trying its own fallback.
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Maps Frmt through GetClipboardConstantsSpecialTransformations into ResFrmt, then picks
		/// one of two results. If IsNull reports the mapped value, it calls LogWasNotUpgraded with
		/// the GetData name constant and Expr. Otherwise it emits a Clipboard.SetData call with
		/// ResFrmt and ArrowRes(Data). ResFrmt lives in env, so it has to be defined before IsNull
		/// and the output read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
				SymbolCatalog.ResFrmt,
				(env.lookupVariable(SymbolCatalog.GetClipboardConstantsSpecialTransformations)).apply(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// IsNull's first value is compared by reference with Globals.FALSE. Any head other
			// than that exact object, not only TRUE, takes the log branch.
			if ((object) (env.lookupVariable(SymbolCatalog.IsNull)).apply(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The log receives the list (GetData Expr): a name constant consed in front of the
				// whole matched call bound by BindClauseTail.
				return (env.lookupVariable(SymbolCatalog.LogWasNotUpgraded)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Same SetData call shape as the first pattern's output, but ResFrmt takes the
				// place of the fixed BitmapDataFormat identifier.
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound109 ?? (VbRuntimeNames.PendingCompound109 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.SetData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(
						env.lookupVariable(SymbolCatalog.ResFrmt)
						.crossCons((env.lookupVariable(SymbolCatalog.ArrowRes)).apply(env.lookupVariable(SymbolCatalog.Data).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, null, globals);
			}
		}
		
		/// <summary>
		/// Matches the call through MatchFirstClause, then for each resulting frame runs call label
		/// 16, which adds Expr bound to exp. Here exp is the whole tree, not its operand list,
		/// which is why label 16's state carries exp rather than a tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			s0 = MatchFirstClause(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
			SelectorGoal self = this;
			// The object array is the state that call receives: index 0 is exp, 1 is env and 2 is
			// globals, the order case 16 reads.
			return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 16, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 16 step: adds Expr = exp to the frame the operand chain produced, so it succeeds
		/// for any frame it is given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression means the CallType functor check failed. Otherwise
		/// the result is cast to Compound and its cdr, the operand list, goes to ChainOperandList;
		/// for CallType(A, B, C) the chain sees (A B C).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand against a DotType pair and, for each frame, continues with
		/// label 15 on the remaining operands. An empty operand list fails at once, so a bare
		/// CallType() never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchRequirementHead(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 15, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 15 step: the second operand must be a ParamListType of exactly two items, and the
		/// rest goes on to label 14. For operands (P TRUE), P is tested here and (TRUE) is left for
		/// CheckFrameEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRequirementList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchRequirement(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 14, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 14 step and end of the chain: what remains must be one element equal to
		/// Globals.TRUE under equalp. For (TRUE) the frame passes through unchanged. For (), (TRUE
		/// TRUE) or (FALSE) the pattern fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFrameEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion

				||
				!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a ParamListType node and hands its item list to BindRequirementPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRequirement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindRequirementPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two items: the first becomes Data and the second Frmt. For
		/// ParamListType(d, f) this binds Data = d and Frmt = f. One item or three items give
		/// theEmptyStream, so this pattern cannot take the one-item form handled by
		/// MatchDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRequirementPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Data, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Frmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a DotType node and passes its operands to BindSymbolPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRequirementHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindSymbolPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the two DotType operands to SymbolX and SymbolY in that order. No particular
		/// values are required of them, and any arity other than two fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Head step of the first pattern: a CallType node's operand list goes to
		/// ChainDefinitionList, and anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainDefinitionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the remaining operands continue at label
		/// 13. The state array holds the tail rather than the whole list, so each later step sees
		/// only what is still unmatched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefinitionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchDefinitionKeyword(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 13 step: the next operand must be a ParamListType with one item, then label 12
		/// checks the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefinitionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchDefinitionHead(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 12 step: the pattern ends with exactly one operand equal to TRUE. With operands
		/// DotType(a, b), ParamListType(d), TRUE, the list reaching here is (TRUE) and the frame is
		/// returned as the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefinitionEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion

				||
				!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a ParamListType node; its item list goes to BindDefinitionSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindDefinitionSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the lone ParamListType item to Data. ParamListType() and ParamListType(a, b) both
		/// fail here, which keeps this pattern apart from the two-item pattern tried after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Data, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for the first operand of the first pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindDefinitionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The two DotType operands become SymbolX and SymbolY, and the frame is returned so
		/// ChainDefinitionList can continue from it at label 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 2. It uses the same one-argument rule as BindFirstOperand and
		/// binds the element to Expression for EvalSecondClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 2 body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalSecondClauseBody(env, globals);
		}
		
		/// <summary>
		/// Tries three patterns in order. The first is a bare DotType pair. The second is a
		/// CallType with a DotType pair and an empty ParamListType. The third is a CallType with a
		/// DotType pair, a one-item ParamListType and any further operands. The first two give the
		/// same no-argument GetText call, and the third goes through ChainDefineClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSecondClauseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Pattern 1: the expression itself is a two-operand DotType node, not a call.
			if ((match = MatchSecondClause(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Emits FuncallMarker applied to just the DotMarker node for ClipboardType and
				// GetText. crossCons onto nil leaves a one-element list holding only the callee,
				// so the emitted call has no arguments.
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound112 ?? (VbRuntimeNames.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					, null, globals);
			}
			// Pattern 2: CallType(DotType(X, Y), ParamListType()). The ParamListType must be the
			// last operand and must hold no items.
			if ((match = MatchAlternateHead(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound112 ?? (VbRuntimeNames.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					, null, globals);
			}
			// Pattern 3: CallType(DotType(X, Y), ParamListType(F), rest...), binding Frmt = F,
			// Statement to the rest and Expr to the whole call. A call with ParamListType() was
			// already taken by pattern 2, and one with two items fails here.
			if ((match = MatchDefineBranch(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// ChainDefineClause reads Frmt and Expr from env, so this frame has to be adjoined
				// first.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return ChainDefineClause(env, globals);
			}
			{
				// No pattern matched, so Compound.nil is returned and apply passes it straight
				// back.
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Computes LiteralValueFrmt from Frmt through GetIntLiteralValue, then ResFrmt through
		/// SetupDefineFrame. This order matters because SetupDefineFrame and CheckDefinedFlag both
		/// read LiteralValueFrmt. When the literal equals neither TextClipboardFormatId nor
		/// RtfClipboardFormatId, it calls LogWasNotUpgraded with GetText and Expr. Otherwise it
		/// emits a Clipboard.GetText call with ResFrmt as its one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefineClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
				SymbolCatalog.LiteralValueFrmt,
				(env.lookupVariable(SymbolCatalog.GetIntLiteralValue)).apply(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
				SymbolCatalog.ResFrmt,
				SetupDefineFrame(env, globals))).forceAllSolutions();
			// notDefined inverts CheckDefinedFlag: it is FALSE when the literal is one of the two
			// ids and TRUE otherwise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDefined;
			// Reference comparison with Globals.FALSE, so only that exact object counts as false
			// here.
			if ((object) CheckDefinedFlag(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				notDefined = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else notDefined = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// notDefined always holds one of the two Globals objects here, so this picks the log
			// branch exactly when CheckDefinedFlag returned FALSE.
			if ((object) notDefined.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The log call gets (GetText Expr), where Expr is the whole call bound by
				// BindDefineExpr.
				return (env.lookupVariable(SymbolCatalog.LogWasNotUpgraded)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetText).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Clipboard.GetText call whose one argument is ResFrmt, the identifier chosen by
				// SetupDefineFrame.
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound112 ?? (VbRuntimeNames.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals);
			}
		}
		
		/// <summary>
		/// Returns Globals.TRUE when DefineCheckTail yields anything other than theEmptyStream for
		/// LiteralValueFrmt, and Globals.FALSE otherwise. The result is a flag, not a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefinedFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads the first value of LiteralValueFrmt, so ChainDefineClause must have defined it
			// before this runs.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp literal = env.lookupVariable(SymbolCatalog.LiteralValueFrmt).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((match = DefineCheckTail(literal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Matches exp against TextClipboardFormatId now and joins the result by interleave with a
		/// GenericPromise whose label 11 tests RtfClipboardFormatId. The promise captures the
		/// incoming frame as s0, because label 11 takes its frame from state[1] instead of from
		/// call's arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCheckTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame s0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			s1 = MatchTrueLiteral(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = s1;
			SelectorGoal self = this;
			// State order for label 11 is exp, frame, env, globals: one more entry than the
			// flatmap continuations carry.
			return s2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 11, new object[]{exp, s0, env, globals}));
		}
		
		/// <summary>
		/// Label 11 step: yields the frame when exp equals RtfClipboardFormatId under equalp, else
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(VbRuntimeNames.RtfClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Yields the frame when exp equals TextClipboardFormatId under equalp; this is the first
		/// half of DefineCheckTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(VbRuntimeNames.TextClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Chooses ResFrmt for pattern 3 of closureid 2 from LiteralValueFrmt.
		/// TextClipboardFormatId gives Id TextTextDataFormat, RtfClipboardFormatId gives Id
		/// RtfTextDataFormat, and any other literal gives ForceType(StringType(), Frmt). The two
		/// comparisons run in that order, each starting from PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupDefineFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp literal = env.lookupVariable(SymbolCatalog.LiteralValueFrmt).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// CheckTrueExpr performs the same comparison as MatchTrueLiteral, so a match here
			// means the literal is TextClipboardFormatId.
			if ((match = CheckTrueExpr(literal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return (env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound111 ?? (VbRuntimeNames.PendingCompound111 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.TextTextDataFormat, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// Reached only when the first test failed; this one checks for RtfClipboardFormatId.
			if ((match = CheckFalseExpr(literal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return (env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound110 ?? (VbRuntimeNames.PendingCompound110 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.RtfTextDataFormat, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// Neither id matched. The fallback wraps Frmt in ForceType with a StringType node, so
			// ResFrmt is still defined, although ChainDefineClause then takes its log branch for
			// this literal.
			match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
			return env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same test as MatchFalseLiteral, used by SetupDefineFrame: it returns the frame for
		/// RtfClipboardFormatId and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(VbRuntimeNames.RtfClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Same test as MatchTrueLiteral, used by SetupDefineFrame for TextClipboardFormatId.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(VbRuntimeNames.TextClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Matches pattern 3's call shape through MatchDefineHead, then binds Expr to the whole exp
		/// for each frame through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			s0 = MatchDefineHead(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
			SelectorGoal self = this;
			return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 10, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 10 step: records the full matched call under Expr so ChainDefineClause can pass it
		/// to LogWasNotUpgraded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// CallType check for pattern 3; the operand list goes to ChainDefineList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainDefineList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the remaining operands continue at label
		/// 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefineList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchLambdaHead(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 9 step: the next operand must be a one-item ParamListType, and whatever follows
		/// goes on to label 8. An operand list that ends right after the DotType fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainLambdaList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchLambdaKeyword(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 8 step: takes every remaining operand, including none, so pattern 3 accepts any
		/// number of trailing operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLambdaSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Statement to a SegmentAtom over exp, the remaining operands. For trailing operands
		/// (A B), Statement holds the segment (A B); with none left it wraps Compound.nil. This
		/// step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Statement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a ParamListType node and passes its items to BindLambdaKeywordPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindLambdaKeywordPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single ParamListType item to Frmt, and zero or two items fail. For
		/// ParamListType(f), Frmt = f, which ChainDefineClause feeds to GetIntLiteralValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Frmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for the first operand of pattern 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindLambdaPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binding order is SymbolX then SymbolY, the same order as the operands in the DotType
		/// node. Length() must be exactly 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern 2 of closureid 2: a CallType whose operands go to ChainAlternateTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainAlternateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the rest continue at label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchAlternateOperand(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 7 step: exactly one operand may remain, and it must be an empty ParamListType.
		/// CallType(DotType(a, b), ParamListType()) passes; adding any further operand fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAlternateList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				return MatchAlternateKeyword(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a ParamListType node and checks its item list in CheckAlternateEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return CheckAlternateEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for an empty item list. The frame comes back unchanged because nothing new
		/// is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for pattern 2's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindAlternatePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the DotType operands; the frame then carries SymbolX and SymbolY into label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternatePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern 1 of closureid 2: the whole expression must be a DotType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindKeywordPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The DotType must have exactly two operands. DotType(a, b) gives SymbolX = a and SymbolY
		/// = b and lets EvalSecondClauseBody emit its GetText call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 1. It binds the lone argument to Expression for
		/// EvalThirdClause and fails for zero or several arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 1 body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalThirdClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalThirdClauseBody(env, globals);
		}
		
		/// <summary>
		/// Has a single pattern, CallType(DotType(X, Y), ParamListType(F), rest...), and returns
		/// Compound.nil when it does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalThirdClauseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match binds SymbolX, SymbolY, Frmt, Statement and Expr.
			if ((match = MatchThirdClause(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// SetupThirdClauseTail needs Frmt and Expr from the adjoined frame.
				return SetupThirdClauseTail(env, globals);
			}
			{
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Follows the same ResFrmt and IsNull steps as SetupSecondClause, but the success output
		/// is a Clipboard.ContainsData call with ResFrmt as its only argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupThirdClauseTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
				SymbolCatalog.ResFrmt,
				(env.lookupVariable(SymbolCatalog.GetClipboardConstantsSpecialTransformations)).apply(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Any IsNull head other than the Globals.FALSE object selects the log.
			if ((object) (env.lookupVariable(SymbolCatalog.IsNull)).apply(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Logs (GetData Expr), with Expr being the whole call bound by
				// BindThirdClauseSymbol.
				return (env.lookupVariable(SymbolCatalog.LogWasNotUpgraded)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Builds FuncallMarker(DotMarker(Id ClipboardType, Id ContainsData), ResFrmt).
				// PendingCompound113 caches the ContainsData compound after its first use.
				return (env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound113 ?? (VbRuntimeNames.PendingCompound113 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ContainsData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals);
			}
		}
		
		/// <summary>
		/// Matches the call through MatchThirdClauseHead, then adds Expr for the whole exp through
		/// label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			s0 = MatchThirdClauseHead(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
			SelectorGoal self = this;
			return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 6, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 6 step: sets Expr to the full call tree and never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdClauseSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// CallType check; the operand list goes on to ChainThirdClauseTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainThirdClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the rest continue at label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainThirdClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchSegmentHead(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 5 step: the next operand must be a one-item ParamListType, and what follows goes
		/// on to label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFourthClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchFourthKeyword(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4 step: accepts all remaining operands, so trailing operands never make this
		/// pattern fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFourthClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFourthClauseSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Statement to a SegmentAtom over the leftover operands; with none left, the segment
		/// wraps Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Statement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a ParamListType node; its items go to BindFourthKeywordTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindFourthKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the one ParamListType item to Frmt, the input to
		/// GetClipboardConstantsSpecialTransformations in SetupThirdClauseTail. Zero or two items
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Frmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for the first operand of the closureid 1 pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindSegmentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType(a, b) binds SymbolX = a and SymbolY = b; other arities end the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 0; binds the lone argument to Expression for EvalRootBranch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 0 body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRootBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalRootBody(env, globals);
		}
		
		/// <summary>
		/// Tries three patterns: a bare DotType pair, CallType(DotType pair, ParamListType()), and
		/// CallType(DotType pair, ParamListType(F), rest...). The first two produce the same cast
		/// tree with Nothing as the call argument, and the third goes through SetupRootAssertion.
		/// No match returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRootBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Pattern 1: the expression is itself a two-operand DotType node.
			if ((match = MatchRootClause(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Builds CastMarker(FuncallMarker(DotMarker(Id ClipboardType, Id GetData),
				// Nothing), Constructor DrawingImageType). The call is the cast's first element
				// and the constructor node its second.
				return (env.lookupVariable(SymbolCatalog.CastMarker)).apply(
					(env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
						(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
							(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
							.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound115 ?? (VbRuntimeNames.PendingCompound115 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							, null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.NothingMarker)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons((env.lookupVariable(SymbolCatalog.ConstructorMarker)).apply(VbRuntimeNames.PendingCompound114 ?? (VbRuntimeNames.PendingCompound114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.DrawingImageType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals);
			}
			// Pattern 2: a CallType whose first operand is a DotType pair and whose only other
			// operand is an empty ParamListType. The output is the same as for pattern 1.
			if ((match = MatchRootAlternate(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return (env.lookupVariable(SymbolCatalog.CastMarker)).apply(
					(env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
						(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
							(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
							.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound115 ?? (VbRuntimeNames.PendingCompound115 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							, null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.NothingMarker)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons((env.lookupVariable(SymbolCatalog.ConstructorMarker)).apply(VbRuntimeNames.PendingCompound114 ?? (VbRuntimeNames.PendingCompound114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.DrawingImageType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals);
			}
			// Pattern 3: a one-item ParamListType after the DotType pair, with any operands after
			// it; it binds Frmt, Statement and Expr.
			if ((match = MatchAlternateRoot(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// SetupRootAssertion reads Frmt and Expr from env, so the frame is adjoined first.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return SetupRootAssertion(env, globals);
			}
			{
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Defines ResFrmt from Frmt. It returns AssertRootMatch when IsNull gives the
		/// Globals.FALSE object, and the LogWasNotUpgraded call with (GetData Expr) for any other
		/// head. The test is written the other way round from SetupSecondClause but selects the
		/// same branches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupRootAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
				SymbolCatalog.ResFrmt,
				(env.lookupVariable(SymbolCatalog.GetClipboardConstantsSpecialTransformations)).apply(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Reference equality: only the very Globals.FALSE object leads to the translation.
			return (object) (env.lookupVariable(SymbolCatalog.IsNull)).apply(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()
				==
				Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
			?
				AssertRootMatch(env, globals)
			:
				(env.lookupVariable(SymbolCatalog.LogWasNotUpgraded)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			;
		}
		
		/// <summary>
		/// Defines Result in env as the Clipboard.GetData call on ResFrmt, then returns CastMarker
		/// applied to Result and a Constructor node for DrawingImageType. Result must be defined
		/// before the cast reads it back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertRootMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// target is the same environment object as env, so the Result defined through it is
			// visible to the lookup in the cast below.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment target = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultSymbol = SymbolCatalog.Result;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) target.defineVariable(
				resultSymbol,
				(env.lookupVariable(SymbolCatalog.FuncallMarker)).apply(
					(env.lookupVariable(SymbolCatalog.DotMarker)).apply(
						(env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((env.lookupVariable(SymbolCatalog.IdMarker)).apply(VbRuntimeNames.PendingCompound115 ?? (VbRuntimeNames.PendingCompound115 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.GetData, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals))).forceAllSolutions();
			// The cast takes Result's value as its first element: the same shape as patterns 1 and
			// 2, but with ResFrmt in place of Nothing.
			return (env.lookupVariable(SymbolCatalog.CastMarker)).apply(
				env.lookupVariable(SymbolCatalog.Result)
				.crossCons((env.lookupVariable(SymbolCatalog.ConstructorMarker)).apply(VbRuntimeNames.PendingCompound114 ?? (VbRuntimeNames.PendingCompound114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.DrawingImageType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, null, globals);
		}
		
		/// <summary>
		/// Matches pattern 3 of closureid 0 through MatchRootHead, then adds Expr for the whole exp
		/// through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			s0 = MatchRootHead(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
			SelectorGoal self = this;
			return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 3, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 3 step: Expr becomes the full call tree, which the log branch of
		/// SetupRootAssertion quotes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// CallType check; the operands go to ChainRootTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainRootTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the rest continue at label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRootTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchRootOperand(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 2 step: the next operand must be a one-item ParamListType, and the remaining
		/// operands go to label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRootList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchRootKeyword(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 1 step: passes the leftover list as both arguments of BindRootSegment and never
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRootCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRootSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Statement becomes a SegmentAtom over the leftover operands; for CallType(D,
		/// ParamListType(f), s1, s2) it wraps (s1 s2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Statement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a ParamListType node and passes its items to BindRootKeywordPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindRootKeywordPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single item to Frmt. A ParamListType() call would already have been taken by
		/// pattern 2, and two items fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Frmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for pattern 3's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindRootOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A two-operand DotType binds SymbolX, then SymbolY; anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern 2 of closureid 0: a CallType whose operands go to ChainRootAlternate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ChainRootAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a DotType pair, and the rest continue at label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRootAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = MatchRootFunctor(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = s0;
				SelectorGoal self = this;
				return s1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 step: exactly one operand must remain, and it must be an empty ParamListType;
		/// CallType(D, ParamListType(), x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRootOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(
				exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				||
#region isemptyseg
 exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
#endregion
 ))
			{
				return MatchRootOperandHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a ParamListType node and requires it to be empty through CheckRootEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return CheckRootEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty item list keeps the frame as is; any item makes the pattern fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRootEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check for pattern 2's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindRootFunctorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType(a, b) gives SymbolX = a and SymbolY = b before label 0 runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern 1 of closureid 0: the expression is a DotType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindRootPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two DotType operands; the bound pair is the whole match for pattern 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation dispatcher: the GenericInternalFunction and GenericPromise objects created
		/// above call back here with their label and state. For flatmap labels, arg is the frame
		/// produced by the previous step, and state holds a tail or the whole exp, then env, then
		/// globals. Label 11 is the exception. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, 
			object[] state, 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			switch (label)
			{
				// Labels 16, 10, 6 and 3 receive the whole matched tree as state[0]; the other
				// flatmap labels receive the operand tail still to be matched.
				case 16: s0 = BindClauseTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 15: s0 = ChainRequirementList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 14: s0 = CheckFrameEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 13: s0 = ChainDefinitionTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 12: s0 = CheckDefinitionEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				// Label 11 comes from DefineCheckTail's promise. It ignores arg and takes exp,
				// frame, env and globals from state in that order.
				case 11: s0 = MatchFalseLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 10: s0 = BindDefineExpr((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 9: s0 = ChainLambdaList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 8: s0 = ChainLambdaBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 7: s0 = ChainAlternateList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 6: s0 = BindThirdClauseSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 5: s0 = ChainFourthClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 4: s0 = ChainFourthClauseSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 3: s0 = BindRootSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 2: s0 = ChainRootList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 1: s0 = ChainRootCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 0: s0 = ChainRootOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			}
			return s0;
		}
		
/// <summary>
/// Chosen at construction and copied by getcopy. apply switches on it, with 3, 2, 1 and 0 selecting
/// the four entry binders.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env goes to the base ClosureAtom. The globals parameter is not stored, and each apply call
/// supplies its own.
/// </summary>
public SelectorGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid = cid;
 }
		
		/// <summary>
		/// Runs the rule set chosen by closureid on args. If the binder rejects args, the result
		/// depends on exp: CallXOperator gives theEmptyStream, any other SymbolAtom is returned as
		/// is, and anything else raises OutOfTheLanguageException. When the binder accepts, the
		/// body's result is returned even if it is Compound.nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = null;
			// env here is the closure's environment from the base class. Each case adjoins the
			// one-binding frame to it before running the body.
			switch (closureid){
				// For args (E) the body sees Expression = E. For () the body is skipped, and s1
				// stays theEmptyStream for the fallback below.
				case 3: s1 = BindFirstOperand(args, env, globals);
					if (s1 != KStream.theEmptyStream)
					{
						s0 = EvalFirstClause(env.adjoin((Frame)s1.getHead()), globals);
					}
					break;
				case 2: s1 = BindSingleSymbol(args, env, globals);
					if (s1 != KStream.theEmptyStream)
					{
						s0 = EvalSecondClause(env.adjoin((Frame)s1.getHead()), globals);
					}
					break;
				case 1: s1 = BindSingleSymbolFrame(args, env, globals);
					if (s1 != KStream.theEmptyStream)
					{
						s0 = EvalThirdClause(env.adjoin((Frame)s1.getHead()), globals);
					}
					break;
				case 0: s1 = BindFirstBranch(args, env, globals);
					if (s1 != KStream.theEmptyStream)
					{
						s0 = EvalRootBranch(env.adjoin((Frame)s1.getHead()), globals);
					}
					break;}
					// The fallback runs only for a rejected argument list. A body that matched
					// nothing has already put Compound.nil in s0.
					if (s1 == KStream.theEmptyStream)
			{
				// Reference comparison with the CallXOperator symbol; that operator yields no
				// result rather than an error.
				if (exp == SymbolCatalog.CallXOperator)
				{
					s0 = KStream.theEmptyStream;
				}
				else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					s0 = exp;
				}
				else
				{
					// A non-symbol exp, paired with an argument list that is not exactly one
					// element, is outside what this closure handles, so it throws.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s0;
		}
		
		/// <summary>
		/// Makes a copy with the same closureid, bound to another environment, so it dispatches to
		/// the same body. It passes null for globals, which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SelectorGoal(closureid, env, null);
		}
	}
}
