/*
 * Builds the translated form of one variable reference by asking the symbol table for the
 * variable's type and then trying four pattern clauses in order. The first clause whose matcher
 * yields a frame wins: its bindings are adjoined to the environment, and one of RunInitial,
 * ProcessQuery, ExpandRule or FinishRule builds the result from handle, record-number and variable
 * nodes. The entry point is apply with closure id 2, which runs RunWithFrame and then
 * EvaluateClauses. Matching works on streams: MatchArguments and ApplyMatchResult chain steps with
 * flatmap continuations that come back into this class through call with labels 0 to 3. Builders
 * share state through variables defined on the environment, such as ConvertedVar and
 * DimensionsCount, and through argument lists that are built once and cached in VbKeywordAtoms
 * slots.
 */
using System;
using System.Windows.Forms;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	/// <summary>
	/// Closure whose closureid picks one of four bodies in apply. The same class is also the target
	/// of its own stream continuations through call, so the clause logic and its callbacks live
	/// together. Each instance keeps the environment it was constructed with.
	/// </summary>
	[Serializable]
	public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Defines NewVarParam in the current environment with the present Varname value, forcing
		/// the define so the binding exists before any clause runs. RunInitial later reassigns this
		/// binding with setVariable rather than defining it again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.NewVarParam, env.lookupVariable(VbSymbols.Varname)))
			.forceAllSolutions();
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Tries four clauses in a fixed order and returns the first one's result. The clauses are:
		/// a type accepted by VbTypeToObject, an AmpArray functor pattern, a goal that passes
		/// CheckCondition, and a catch-all that binds AType. Order matters, because a goal that
		/// satisfies an earlier test never reaches a later one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the symbol table object's GetTypeSymbol method with Varname and keeps only the
			// head of the answer stream. Every clause below matches against this single goal.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName))
			.apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.getHead();
			// Holds each clause's match stream. The empty stream means the clause failed;
			// otherwise the head is the frame of new bindings.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Empty starting frame passed to the second and third clauses; the first and fourth
			// pass PairFrame.nil directly.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: CheckType returns the empty starting frame when the goal is a
			// VbTypeToObject type, and the empty stream otherwise.
			bool failed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = CheckType(goal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))
			 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if (!(failed))
			{
				// Adjoining the winning frame makes its bindings visible to the builder that
				// follows. For this clause the frame carries no bindings.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Object-type goal: emit the call built by RunInitial.
				return RunInitial(env, globals);
			}
			else
			{
				// Second clause. The goal must be an AmpArray functor whose first argument is an
				// AmpByte with no arguments; GenerateCsharp must not be FALSE; and the remaining
				// arguments are bound as Dimensions.
				failed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = MatchFunctor(goal, frame, env, globals))
				 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if (!(failed))
				{
					// Dimensions is now bound, which ProcessQuery needs to choose its size
					// expression.
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
					return ProcessQuery(env, globals);
				}
				else
				{
					// Third clause: BindGoal binds ValueType to the goal, and ApplyMatchResult
					// keeps that frame only when CheckCondition does not answer FALSE. That
					// requires GenerateCsharp to be on and IsAStructOrEnum to accept ValueType.
					failed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = ApplyMatchResult(BindGoal(goal, frame, env, globals), env, globals))
					 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if (!(failed))
					{
						// ValueType is now in scope, which ExpandRule reads for its cast target.
						env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
						return ExpandRule(env, globals);
					}
					else
					{
						// Last clause: BindExpression binds AType to the goal without testing it.
						failed = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result = BindExpression(goal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))
						 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if (!(failed))
						{
							// AType is now in scope for FinishRule, which passes it to
							// MakeParamByref when generating C#.
							env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
							return FinishRule(env, globals);
						}
						else
						{
							// Reached only when every clause above returns the empty stream. The
							// exception carries the MatchCaseOption atom, not the goal.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbKeywordAtoms.MatchCaseOption);
						}
					}
				}
			}
		}
		/// <summary>
		/// Fallback builder. It logs the shared behavior-difference entry. When GenerateCsharp is
		/// not FALSE, it replaces Varname with MakeParamByref(Varname, AType, FALSE), so the get
		/// call below receives the rewritten variable. When GenerateCsharp is FALSE, the
		/// conditional just yields TRUE and Varname stays as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Logs through LogDifferentBehaviorEwi with the two-atom list (GetKeyword
			// FileGetKeyword), built once and kept in CompoundSlot14. ExpandRule and ProcessQuery
			// build the identical list into the same slot, so whichever runs first fills it and
			// the others reuse it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logger = env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;if (VbKeywordAtoms.CompoundSlot14
			 != null) logArgs = VbKeywordAtoms.CompoundSlot14; else {
						logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.FileGetKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			;VbKeywordAtoms.CompoundSlot14 = logArgs;}
			// Forced at once so the log call runs before the result is built.
			logger.apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.forceAllSolutions();
			((env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE: env.setVariable(VbSymbols.Varname, env.lookupVariable(VbSymbols.MakeParamByref).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(env.lookupVariable(VbSymbols.AType)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Returns ColonVbGet over three arguments. They are the handle forced to AmpInteger;
			// the record number forced to AmpLong, or the NegativeOne atom when RecnumberIsSet is
			// FALSE; and ArrowRes of Varname. With no record number the list is (handle as
			// integer, NegativeOne, ArrowRes(Varname)). Because Varname was reassigned above,
			// ArrowRes sees the MakeParamByref result when generating C#.
			return env.lookupVariable(VbSymbols.ColonVbGet).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.HandleName)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((env.lookupVariable(VbSymbols.RecnumberIsSet).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.NegativeOne)
			: env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.Recnumber)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
			.crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Fourth-clause matcher: returns cframe extended with AType bound to the goal, with no
		/// test on the goal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.AType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr)));
			return cframe;
		}
		/// <summary>
		/// Builder for the struct or enum clause. It creates a fresh segment holder, logs, binds
		/// ConvertedVar to ArrowRes(Varname), and builds a by-ref temporary through
		/// MakeDotnetParamByrefForceTempvar. It then reads into that temporary with ColonVbGet and
		/// assigns the cast value back to ConvertedVar. The holder is defined first because the
		/// same holder is passed to the by-ref helper and its elements are read at the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.SegmentHolder, env.lookupVariable(VbSymbols.SegmentHolderArrow).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Same log entry and shared CompoundSlot14 list as FinishRule and ProcessQuery.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logger = env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;if (VbKeywordAtoms.CompoundSlot14
			 != null) logArgs = VbKeywordAtoms.CompoundSlot14; else {
						logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.FileGetKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			;VbKeywordAtoms.CompoundSlot14 = logArgs;}
			logger.apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.ConvertedVar, env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Caches the SystemValueType list in CompoundSlot11 for the ColonConstructor node that
			// types the temporary. RefParameter is then built from four arguments: the holder,
			// that constructor node, an empty list, and MarkConstant applied to ArrowRes(Varname).
			// ResultGet is a ColonVbGet over the handle, the record number or NegativeOne, and
			// RefParameter.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(VbSymbols.ColonConstructor);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueTypeArgs;if (VbKeywordAtoms.CompoundSlot11
			 != null) valueTypeArgs = VbKeywordAtoms.CompoundSlot11; else {
						valueTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.SystemValueType,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot11 = valueTypeArgs;}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.RefParameter, env.lookupVariable(VbSymbols.MakeDotnetParamByrefForceTempvar).apply(env.lookupVariable(VbSymbols.SegmentHolder)
			.crossCons(constructor.apply(valueTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			.crossCons(env.lookupVariable(VbSymbols.MarkConstant).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.ResultGet, env.lookupVariable(VbSymbols.ColonVbGet).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.HandleName)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((env.lookupVariable(VbSymbols.RecnumberIsSet).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.NegativeOne)
			: env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.Recnumber)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
			.crossCons(env.lookupVariable(VbSymbols.RefParameter)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Returns a ColonSeq. Its items are the holder's elements at this point, then
			// ResultGet, then a ColonEquals that assigns to ConvertedVar the ColonCast of
			// Eval(RefParameter, optimized env) to ArrowRes(ValueType). For example, a holder with
			// two elements gives a four-item sequence: both elements, the get, and the assignment.
			return env.lookupVariable(VbSymbols.ColonSeq).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetElements,env.lookupVariable(VbSymbols.SegmentHolder))
			.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossAppend(env.lookupVariable(VbSymbols.ResultGet)
			.crossCons(env.lookupVariable(VbSymbols.ColonEquals).apply(env.lookupVariable(VbSymbols.ConvertedVar)
			.crossCons(env.lookupVariable(VbSymbols.ColonCast)
			.apply(env.lookupVariable(VbSymbols.Eval).apply(env.lookupVariable(VbSymbols.RefParameter)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize())
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.ValueType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Third-clause filter: keeps matchresult only when CheckCondition, evaluated with
		/// matchresult's bindings in scope, answers something other than FALSE. An empty match or
		/// an empty condition result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool ok = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);

			if (!(ok))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The condition runs in an environment adjoined with matchresult, because
				// CheckCondition looks up ValueType, which only that frame binds.
				result = null; result = CheckCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
				ok = !(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (!(ok))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A single answer is decided here. A multi-answer stream is handed to call
					// label 3, which keeps matchresult once for each answer that is not FALSE.
					ok = !result.isSingletonStream();
					if (!(ok))
					{
						// Compares the singleton itself with FALSE: any other value keeps the
						// frame, and FALSE drops it.
						ok = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						if (!(ok))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// Each answer is tested in call label 3, with matchresult as its saved
						// state, so the result can hold matchresult more than once.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)3,matchresult));
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Answers FALSE when the head of GenerateCsharp is FALSE; otherwise it defers to
		/// IsAStructOrEnum applied to ValueType. So while C# output is off, the third clause never
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return((env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(VbSymbols.IsAStructOrEnum).apply(env.lookupVariable(VbSymbols.ValueType)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			);
		}
		/// <summary>
		/// Third-clause matcher: binds ValueType to the goal in cframe with no test. The actual
		/// check is CheckCondition, run later by ApplyMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.ValueType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Array builder. It declares a temporary array sized from ConvertedVar, reads into that
		/// temporary with ColonVbGet, then copies it into ConvertedVar. DimensionsCount starts at
		/// NegativeOne, and each AdvanceCounter call adds IntegerOne before using the counter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.DimensionsCount, VbKeywordAtoms.NegativeOne))
			.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.ConvertedVar, env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Gets a fresh name for the temporary from GetNewVarName with the TempArrayName atom.
			// The argument list is cached in CompoundSlot21.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameArgs;if (VbKeywordAtoms.CompoundSlot21
			 != null) nameArgs = VbKeywordAtoms.CompoundSlot21; else {
						nameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.TempArrayName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot21 = nameArgs;}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.TmpArrayVariable, env.lookupVariable(VbSymbols.GetNewVarName).apply(nameArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// Caches the ArrayCreateInstance list in CompoundSlot20; its identifier node becomes
			// the callee of InitValue.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound createArgs;if (VbKeywordAtoms.CompoundSlot20
			 != null) createArgs = VbKeywordAtoms.CompoundSlot20; else {
						createArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.ArrayCreateInstance,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot20 = createArgs;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable createCall = env.lookupVariable(VbSymbols.ColonId).apply(createArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// typeCall is a call node of ConvertedVar dotted with GetTypeKeyword. elementTypeCall
			// dots that node with GetElementTypeKeyword, giving the element-type argument of
			// InitValue.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getTypeArgs;if (VbKeywordAtoms.CompoundSlot19
			 != null) getTypeArgs = VbKeywordAtoms.CompoundSlot19; else {
						getTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetTypeKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot19 = getTypeArgs;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeCall = env.lookupVariable(VbSymbols.ColonCall).apply(env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ConvertedVar)
			.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(getTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound elementTypeArgs;if (VbKeywordAtoms.CompoundSlot18
			 != null) elementTypeArgs = VbKeywordAtoms.CompoundSlot18; else {
						elementTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetElementTypeKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot18 = elementTypeArgs;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementTypeCall = env.lookupVariable(VbSymbols.ColonCall).apply(env.lookupVariable(VbSymbols.ColonDot).apply(typeCall
			.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(elementTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// Which size expression is used depends on how many entries the pattern bound to
			// Dimensions.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arraySize;
			// Zero or one dimension: SegmentLength(Dimensions) is at most IntegerOne, so the size
			// is ConvertedVar dotted with LengthKeyword. Two or more dimensions take the else
			// branch.
			if (env.lookupVariable(VbSymbols.LessEqual).apply(env.lookupVariable(VbSymbols.SegmentLength).apply(env.lookupVariable(VbSymbols.Dimensions)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.IntegerOne)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// LengthKeyword list cached in CompoundSlot16; the copy step below reads the same
				// slot.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sizeArgs;if (VbKeywordAtoms.CompoundSlot16
				 != null) sizeArgs = VbKeywordAtoms.CompoundSlot16; else {
							sizeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.LengthKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				;VbKeywordAtoms.CompoundSlot16 = sizeArgs;}
				arraySize = env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ConvertedVar)
				.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(sizeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
			{
				// Two or more dimensions: builds a ColonNew of a ColonArray typed by
				// ColonDimensions and ColonInteger, filled by ColonCurly with one entry per
				// dimension. MapSegment applies a new id-3 closure over Dimensions. That closure
				// is built with this env, so each of its calls bumps the DimensionsCount defined
				// above. Only the number of dimensions matters here; their values are not read.
				arraySize = env.lookupVariable(VbSymbols.ColonNew).apply(env.lookupVariable(VbSymbols.ColonArray).apply(env.lookupVariable(VbSymbols.ColonDimensions).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
				).crossCons(env.lookupVariable(VbSymbols.ColonInteger).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(env.lookupVariable(VbSymbols.ColonCurly).apply(env.lookupVariable(VbSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ClauseClosure(3, env, globals)).crossCons(env.lookupVariable(VbSymbols.Dimensions)
				.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.InitValue, env.lookupVariable(VbSymbols.ColonFuncall).apply(createCall
			.crossCons(elementTypeCall
			.crossCons(arraySize
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbols.TmpArrayVariableParam, env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.TmpArrayVariable)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions();
			// InitValue (a ColonFuncall of createCall, elementTypeCall and arraySize) and
			// TmpArrayVariableParam (an identifier node for the temporary) are defined just above.
			// Here SetIsRefParam is called on that identifier node with TRUE, cached in
			// CompoundSlot15, before the node is used as the read target.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setRefParam = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.SetIsRefParam, env.lookupVariable(VbSymbols.TmpArrayVariableParam));Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueArgs;if (VbKeywordAtoms.CompoundSlot15
			 != null) trueArgs = VbKeywordAtoms.CompoundSlot15; else {
						trueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot15 = trueArgs;}
			setRefParam.apply(trueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.forceAllSolutions();
			// Same log entry and shared CompoundSlot14 list as the other builders.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logger = env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;if (VbKeywordAtoms.CompoundSlot14
			 != null) logArgs = VbKeywordAtoms.CompoundSlot14; else {
						logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.FileGetKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			;VbKeywordAtoms.CompoundSlot14 = logArgs;}
			logger.apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.forceAllSolutions();
			// SystemArrayName list cached in CompoundSlot13; it supplies the declared type of the
			// temporary.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arrayTypeArgs;if (VbKeywordAtoms.CompoundSlot13
			 != null) arrayTypeArgs = VbKeywordAtoms.CompoundSlot13; else {
						arrayTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.SystemArrayName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot13 = arrayTypeArgs;}
			// ArrayCopy list cached in CompoundSlot12; it supplies the callee of the final copy.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound copyArgs;if (VbKeywordAtoms.CompoundSlot12
			 != null) copyArgs = VbKeywordAtoms.CompoundSlot12; else {
						copyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.ArrayCopy,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot12 = copyArgs;}
			// Reads CompoundSlot16 again, so this is the same LengthKeyword list used for the
			// single-dimension size, whichever step built it first.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lengthArgs;if (VbKeywordAtoms.CompoundSlot16
			 != null) lengthArgs = VbKeywordAtoms.CompoundSlot16; else {
						lengthArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.LengthKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot16 = lengthArgs;}
			// Returns a three-item ColonSeq. The first item is a ColonDefList declaring the
			// temporary as SystemArrayName, initialized to InitValue. The second is a ColonVbGet
			// over the handle, the record number or NegativeOne, the temporary, FALSE and FALSE.
			// The third is a ColonFuncall of ArrayCopy with the temporary, ConvertedVar, and the
			// temporary dotted with LengthKeyword as the count.
			return env.lookupVariable(VbSymbols.ColonSeq).apply(env.lookupVariable(VbSymbols.ColonDefList).apply(env.lookupVariable(VbSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.Segment)
			.apply(env.lookupVariable(VbSymbols.ColonDef).apply(env.lookupVariable(VbSymbols.TmpArrayVariable)
			.crossCons(env.lookupVariable(VbSymbols.ColonConstructor).apply(arrayTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.InitValue)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ColonVbGet).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.HandleName)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((env.lookupVariable(VbSymbols.RecnumberIsSet).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.NegativeOne)
			: env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.Recnumber)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
			.crossCons(env.lookupVariable(VbSymbols.TmpArrayVariableParam).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ColonFuncall).apply(env.lookupVariable(VbSymbols.ColonId).apply(copyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.TmpArrayVariable)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ConvertedVar)
			.crossCons(env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.TmpArrayVariable)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(lengthArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Precondition for id 3: succeeds with an empty frame only when there is exactly one
		/// argument. An empty list fails the first test, and two or more arguments have a non-nil
		/// cdr; both cases give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3, run once per dimension. It increments DimensionsCount in the captured
		/// environment and returns a ColonFuncall of ConvertedVar dotted with GetLengthKeyword,
		/// taking the new counter value as its argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceCounter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adds IntegerOne before the counter is read. Starting from NegativeOne, three
			// dimensions give the counter values 0, 1 and 2 for the three length calls.
			env.setVariable(VbSymbols.DimensionsCount, env.lookupVariable(VbSymbols.Plus).apply(env.lookupVariable(VbSymbols.DimensionsCount)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.IntegerOne)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
			.forceAllSolutions();
			// GetLengthKeyword list cached in CompoundSlot17.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lengthArgs;if (VbKeywordAtoms.CompoundSlot17
			 != null) lengthArgs = VbKeywordAtoms.CompoundSlot17; else {
						lengthArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetLengthKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot17 = lengthArgs;}
			return env.lookupVariable(VbSymbols.ColonFuncall).apply(env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ConvertedVar)
			.crossCons(env.lookupVariable(VbSymbols.ColonId).apply(lengthArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.DimensionsCount)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Second-clause matcher: wfeFunctorCheckExpression gives a compound when the functor is
		/// AmpArray, or null, in which case the clause fails. The compound's arguments go on to
		/// MatchArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbols.AmpArray)))
			!=null )
			{
				return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one argument, so an empty list fails. The first argument must be an
		/// AmpByte with no arguments. Each frame from that match then passes call label 1, which
		/// checks GenerateCsharp, and call label 2, which binds the leftover arguments as
		/// Dimensions. For example, (AmpArray (AmpByte) a b) binds Dimensions to the segment a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)2,exp.cdr,env,globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the leftover arguments to BindSegment as both the list and its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Dimensions to a SegmentAtom covering all of exp up to nil. An empty exp gives an
		/// empty segment, which ProcessQuery handles through its single-dimension branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Dimensions, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Check used by call label 1: returns GenerateCsharp as seen with the matched frame
		/// adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbols.GenerateCsharp);
		}
		/// <summary>
		/// Forwards to MatchExpressionCore with the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchExpressionCore(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts the element only when it is an AmpByte functor; MatchNil then requires it to
		/// have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbols.AmpByte)))
			!=null )
			{
				return MatchNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with cframe unchanged when exp is nil; any arguments make the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Builder for the object-type clause. It reassigns NewVarParam to MakeParamByref(Varname,
		/// the symbol table's type of Varname, FALSE), logs an entry keyed by FileGetObject, and
		/// returns a ColonFuncall of FileGetObject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInitial(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(VbSymbols.NewVarParam, env.lookupVariable(VbSymbols.MakeParamByref).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName))
			.apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
			.forceAllSolutions();
			// Uses its own cached list in CompoundSlot23 (GetKeyword followed by FileGetObject),
			// not the FileGetKeyword list the other builders share.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logger = env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;if (VbKeywordAtoms.CompoundSlot23
			 != null) logArgs = VbKeywordAtoms.CompoundSlot23; else {
						logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.FileGetObject,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			;VbKeywordAtoms.CompoundSlot23 = logArgs;}
			logger.apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.forceAllSolutions();
			// FileGetObject identifier list, cached in CompoundSlot22 separately from the two-atom
			// log list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(VbSymbols.ColonFuncall);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound objectArgs;if (VbKeywordAtoms.CompoundSlot22
			 != null) objectArgs = VbKeywordAtoms.CompoundSlot22; else {
						objectArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.FileGetObject,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot22 = objectArgs;}
			// Arguments are the handle forced to AmpInteger, then the record number forced to
			// AmpLong only when RecnumberIsSet is not FALSE, then ArrowRes(Varname). Unlike the
			// other builders, an unset record number is left out instead of replaced by
			// NegativeOne. So unset gives (handle, variable) and set gives (handle, record,
			// variable).
			return funcall.apply(env.lookupVariable(VbSymbols.ColonId).apply(objectArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.HandleName)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((env.lookupVariable(VbSymbols.RecnumberIsSet).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			: env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals
			).crossCons(env.lookupVariable(VbSymbols.Recnumber)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			.crossAppend(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Varname)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// First-clause matcher: returns cframe when AMHelper.isType accepts expr as VbTypeToObject
		/// in this env, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbols.VbTypeToObject, expr, env, globals)
			!=true )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body for id 1: applies ForceLine to a one-item list holding GetKeyword, cached in
		/// CompoundSlot24.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceLine = env.lookupVariable(VbSymbols.ForceLine);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getArgs;if (VbKeywordAtoms.CompoundSlot24
			 != null) getArgs = VbKeywordAtoms.CompoundSlot24; else {
						getArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.GetKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			;VbKeywordAtoms.CompoundSlot24 = getArgs;}
			return forceLine.apply(getArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body for id 0: returns the shared EmptyString atom whatever env holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. The label picks the step, and state
		/// holds the values captured when that function was created. Labels 0 and 3 filter
		/// per-answer condition results, label 1 checks GenerateCsharp for a matched frame, and
		/// label 2 binds Dimensions.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
			bool flag;
		switch(label)
			{
				// Called from ApplyMatchResult: state[0] is the match frame, kept unless this
				// answer is FALSE.
				case (int)3:
					flag = arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!(flag))
					{
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					}
					else
					{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Called from MatchArguments: state[0] holds the leftover arguments, state[1] and
				// state[2] hold env and globals, and arg is the frame that passed label 1.
				case (int)2:
					result = MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// Called from MatchArguments: arg is the frame from MatchExpression, and state
				// holds env and globals.
				case (int)1:
					stream = null;
					// GenerateCsharp is read with that frame's bindings in scope.
					stream = GetResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					flag = !(stream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!(flag))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single answer: FALSE fails, and anything else passes arg on unchanged.
						// Multiple answers go through label 0, once per answer.
						flag = !stream.isSingletonStream();
						if (!(flag))
						{
							flag = stream == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							if (!(flag))
							{
								return arg;
							}
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg)));
						}
					}
					break;
				// Per-answer filter for label 1: state[0] is the frame, returned unless the answer
				// is FALSE.
				case (int)0:
					flag = arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!(flag))
					{
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					}
					else
					{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the body apply runs: 0 GetConstant, 1 ReturnSymbol, 2 RunWithFrame, and 3
		/// CheckEmptyList followed by AdvanceCounter. getcopy carries it over to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Stores env through the base constructor. ProcessQuery builds an id-3 closure with its
		/// own env so the dimension mapper updates the same DimensionsCount.
		/// </summary>
		public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
		base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid. Ids 0, 1 and 2 require an empty argument list and run
		/// their body in env adjoined with an empty frame; id 3 requires exactly one argument. When
		/// the precondition fails, exp decides the outcome: Callxoperator gives the empty stream,
		/// any other SymbolAtom is returned as is, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool flag;
		switch(closureid)
			{
				// The argument's value is ignored; its presence alone advances the counter.
				case (int)3:
					frame = CheckEmptyList(args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals);
					flag = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(flag))
					{
					result = AdvanceCounter(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				// Entry point: runs the clause search, which takes no arguments.
				case (int)2:
					flag = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!(flag))
					{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = RunWithFrame(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					else
					{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case (int)1:
					flag = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!(flag))
					{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnSymbol(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					else
					{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case (int)0:
					flag = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!(flag))
					{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = GetConstant(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					else
					{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// A failed precondition reaches this point with the frame set to the empty stream.
			flag = !(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!(flag))
			{
				flag = !(exp == VbSymbols.Callxoperator);
				if (!(flag))
				{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp is handed back as the result instead of raising an
					// exception.
					flag = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!(flag))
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
		/// Binds the same body to a new environment. globals is passed as null because the
		/// constructor stores only the id and the environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ClauseClosure(closureid,env,null);
		}
	}
}
