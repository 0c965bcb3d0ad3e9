/*
 * Rewrites one matched argument expression that takes one of two shapes: a DotRef form with two
 * operands, or an AndAssignOperator form whose first operand is such a DotRef form and whose
 * second is a single value. apply binds the argument pattern, and ApplyMatchedClause then tries
 * the DotRef shape before the AndAssignOperator shape. It does this through a chain of matchers
 * that each add X, Y or Z bindings to a frame, or return KStream.theEmptyStream on mismatch. The
 * DotRef shape goes straight to LogWasNotUpgraded. The AndAssignOperator shape is flat-mapped over
 * the IsDesignMode value through ifinternalfunction, which calls back into ifmethod, where
 * ExpandRule picks a rewrite by whether Z is Globals.TRUE, Globals.FALSE or anything else.
 * Continuations reach call and ifmethod by integer labels, so the labels passed when building
 * GenericInternalFunction and ifinternalfunction must match the switch cases there.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBCombo_DroppedDown:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The env given here is the one apply passes to the pattern matcher.
		/// </summary>
		public SSDataWidgets_B_SSDBCombo_DroppedDown(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// The exp parameter is not read; the result is whatever ApplyMatchedClause returns for the
		/// matched environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
			// mmpat matches args against the Expression pattern using the captured env; the
			// returned environment holds the Expression binding read by ApplyMatchedClause.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, env);
			return (ApplyMatchedClause(matchEnv, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchedClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Expression binding is a stream, and its head is the expression to rewrite, for
			// example a DotRef form with operands a and b.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable context_Renamed = null;
			// Each matcher starts from the empty PairFrame.nil and returns either an extended
			// frame or KStream.theEmptyStream, so comparing against theEmptyStream is the match
			// test.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DotRef is tried first. A DotRef form with other than two operands fails here and
			// also fails the next test, which needs AndAssignOperator at its head, so it ends in
			// the last branch.
			if ((context_Renamed = MatchBinaryRule(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame makes its X and Y bindings visible to the lookups that
				// follow.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) context_Renamed.getHead());
				// Passes the list (z1763, DotRef applied to X and Y, FormClosure 0) to
				// LogWasNotUpgraded; for input DotRef(a, b), the middle element is DotRef applied
				// to a and b.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1763).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new FormClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((context_Renamed = MatchFunctorArgs(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This frame carries X and Y from the DotRef operand and Z from the second
				// operand.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) context_Renamed.getHead());
				// ifinternalfunction holds labels 38 and 37 together with this adjoined env.
				// ifmethod maps 38 to the NopSymbol call and 37 to ExpandRule, so ExpandRule sees
				// X, Y and Z only because this env is the one captured here.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(38, 37, this, env, globals));
			}
			else
			{
				// When neither shape matches, the result is the empty compound Compound.nil rather
				// than an exception, unlike the final branch of ExpandRule.
				context_Renamed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Reached through ifmethod label 37 with the env that holds X, Y and Z. It tests Z against
		/// TRUE, then FALSE, then falls to a catch-all clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Z binding is a stream; its head is the right-hand operand of the
			// AndAssignOperator form, and it is compared with the Globals constants below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ZSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable context_Renamed = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchTrue and MatchFalse add no bindings and return the frame they were given, so on
			// success the adjoined frame is empty.
			if ((context_Renamed = MatchTrue(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) context_Renamed.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FuncallSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				// ArrowRes is applied to X alone; Y is not read in this branch.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowResult = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// m778 is a static cache. The first use builds a one-element list holding z1777
				// and stores it, and later calls reuse that same object, including calls from the
				// FALSE branch.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberIdArgs; if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 != null) memberIdArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778; else
				{
					memberIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1777, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 = memberIdArgs;
				}
				// dotResult is DotSymbol applied to the pair (ArrowRes of X, IdSymbol applied to
				// m778).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotResult = dotFunction.apply(arrowResult.crossCons(idFunction.apply(memberIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable trueIdFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// The same lazy caching as m778, here for m780, which is built once from z1779.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueIdArgs; if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m780 != null) trueIdArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m780; else
				{
					trueIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1779, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m780 = trueIdArgs;
				}
				// The TRUE rewrite is FuncallSymbol applied to (dotResult, IdSymbol applied to
				// m780).
				return (funcallFunction.apply(dotResult.crossCons(trueIdFunction.apply(trueIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((context_Renamed = MatchFalse(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) context_Renamed.getHead());
				// Builds the same DotSymbol target as the TRUE branch but wraps it in
				// AssignOperator instead of FuncallSymbol.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseDotFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseArrowResult = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseMemberIdFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// Shares the m778 cache with the TRUE branch; whichever branch runs first creates
				// it.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound falseMemberIdArgs; if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 != null) falseMemberIdArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778; else
				{
					falseMemberIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1777, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 = falseMemberIdArgs;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseDotResult = falseDotFunction.apply(falseArrowResult.crossCons(falseMemberIdFunction.apply(falseMemberIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseIdFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// A lazy cache in z1783, built once as a one-element list of m782.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound falseIdArgs; if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1783 != null) falseIdArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1783; else
				{
					falseIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m782, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1783 = falseIdArgs;
				}
				// The FALSE rewrite is AssignOperator applied to (falseDotResult, IdSymbol applied
				// to z1783).
				return (assignFunction.apply(falseDotResult.crossCons(falseIdFunction.apply(falseIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((context_Renamed = BindExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindExpression returns a frame binding ElseKeyword to the Z value without any
				// test, so every Z other than TRUE or FALSE lands in this branch.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) context_Renamed.getHead());
				// Rebuilds the original form from its bound parts and passes (z1763,
				// AndAssignOperator applied to DotRef(X, Y) and Z, FormClosure 1) to
				// LogWasNotUpgraded. For example, X = a, Y = b and Z = c give
				// AndAssignOperator(DotRef(a, b), c).
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1763).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AndAssignOperator).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new FormClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// Throws OutOfTheLanguageException carrying the cached compound m788 when none of
				// the three clauses produced a frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m788);
			}
		}
		/// <summary>
		/// Adds a binding of ElseKeyword to expr and returns the frame. It has no test, so it never
		/// returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ElseKeyword, expr));
			return (cframe);
		}
		/// <summary>
		/// Succeeds only when expr is equalp to Globals.FALSE, and then returns cframe unchanged;
		/// any other value yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return (cframe);
		}
		/// <summary>
		/// The TRUE counterpart of MatchFalse, comparing with equalp against Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return (cframe);
		}
		/// <summary>
		/// Matches an AndAssignOperator form. A non-null result from wfeFunctorCheckExpression is
		/// treated as the compound, and its cdr, the operand list, goes to MatchArgumentTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AndAssignOperator))) != null)
			{
				return (MatchArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Matches the operand list as a DotRef form followed by exactly one value. The first
		/// operand goes through MatchBinaryForm now, and the rest is checked in the continuation.
		/// An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Yields a frame with X and Y, or the empty stream; flatmap hands each produced
				// frame to the continuation as its argument.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable context_Renamed = MatchBinaryForm(exp.car, cframe, env, globals);
				SSDataWidgets_B_SSDBCombo_DroppedDown callTarget = this;
				int callLabel = 0;
				// call label 0 reads these slots back by index: the remaining operands, then env,
				// then globals. Changing the order breaks the casts there.
				object[] callState = new object[3];
				callState[0] = exp.cdr;
				callState[1] = env;
				callState[2] = globals;
				// Label 0 selects the BindSingleOperand case in call, which receives the remaining
				// operands and the frame from MatchBinaryForm.
				return (context_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callTarget, callLabel, callState)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Requires exactly one remaining operand and binds it to Z. For example, (c) binds Z = c,
		/// while an empty list or (c, d) returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ZSymbol, exp.car));
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The same DotRef test as MatchBinaryRule, applied here to the first operand of an
		/// AndAssignOperator form instead of to the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef))) != null)
			{
				return (BindBinaryOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Requires exactly two operands, binding the first to X and the second to Y. For example,
		/// (a, b) gives X = a and Y = b, while (a) or (a, b, c) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBinaryOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Matches the whole expression as a DotRef form; this is the first clause tried by
		/// ApplyMatchedClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef))) != null)
			{
				return (BindBinaryRuleOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Binds X and Y in the same way as BindBinaryOperands, and only for exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBinaryRuleOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The continuation entry for GenericInternalFunction. Label 0 is the only case handled;
		/// any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable context_Renamed = null;
			switch (label)
			{
				case 0: 
					// arg is the frame produced by MatchBinaryForm, so Z is added on top of the X
					// and Y bindings already in it.
					context_Renamed = BindSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					
			}
			return (context_Renamed);
		}
		/// <summary>
		/// The entry for ifinternalfunction. Label 37 runs ExpandRule, label 38 applies NopSymbol,
		/// and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable context_Renamed = null;
			switch (label)
			{
				
				case 37: 
					context_Renamed = ExpandRule(env, globals);
					break;

				case 38: 
					// NopSymbol is looked up in the env captured by ifinternalfunction and applied
					// to an empty argument list.
					context_Renamed = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NopSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
					
			}
			return (context_Renamed);
		}
	}
}
