/*
 * Implements a closure atom whose closureid selects one of five argument patterns and bodies that
 * report upgrade messages through functions looked up by symbol in the captured environment. Each
 * apply matches the argument list into a Frame, adjoins that frame to the closure's environment
 * and runs the chosen body against the result. Id 2 returns a new id 3 closure whose environment
 * holds PropertyName and NewName, so a rename takes two calls. Ids 0 and 1 defer their body
 * through flatmap when the call form is CallXOperator, and re-enter through call with labels 0 and
 * 1.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ReservedAtoms = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq.ReservedAtoms;

namespace Zenletia.VBUpgrade.kleisli
{
	
	
	/// <summary>
	/// Clase Kleisli: EwiLoggingClosure
	/// </summary>
	[Serializable]
	public class EwiLoggingClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which matcher and body apply runs (0 to 4); getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base class and the
		/// id is kept here.
		/// </summary>
		public EwiLoggingClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		#region Subrutinas Kleisli de la clase
		/// <summary>
		/// Accepts exactly one argument and binds it to PropertyName; any other count yields the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public virtual Flowable MatchWorksDiffArgs(Compound exp, Environment env, Globals globals)
		{
			Frame endframe = PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil: (a) binds a, while () and (a b)
			// both fail.
			if (((((System.Object) exp == (System.Object) Compound.nil) || (((System.Object) exp.cdr == (System.Object) Compound.nil) == false))) == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.PropertyName, (Flowable) exp.car));
				return endframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in the environment built from MatchWorksDiffArgs' frame, so PropertyName is already
		/// bound.
		/// </summary>
		public virtual Flowable LogWorksDiff(Environment env, Globals globals)
		{
			// The same PropertyName value is passed twice, so the call is
			// LogWorksDiffInWfcFunc(name, name).
			return env.lookupVariable(SymbolCatalog.LogWorksDiffInWfcFunc).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly two arguments: the first is bound to PropertyName and the second to
		/// NewName, in that order; a list of any other length gives the empty stream.
		/// </summary>
		public virtual Flowable MatchRenameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame endframe = PairFrame.nil;
			// Length is checked up front, so the two car/cdr steps below can't run off the end of
			// the list.
			if (exp.Length() == 2)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.PropertyName, (Flowable) exp.car));
				exp = exp.cdr;
				endframe = endframe.addBinding(new Binding(SymbolCatalog.NewName, (Flowable) exp.car));
				exp = exp.cdr;
				return endframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns a closure instead of logging, and so delays the work until the returned closure
		/// is applied to the expression.
		/// </summary>
		public virtual Flowable CreateRenameClosure(Environment env, Globals globals)
		{
			// Id 3 makes the new closure use MatchExpArgs and LogRenamedProperty; it captures env,
			// which already holds PropertyName and NewName from the first call.
			return new EwiLoggingClosure(3, env, globals);
		}
		
		/// <summary>
		/// Same one-argument rule as MatchWorksDiffArgs, but binds the argument to Exp, alongside
		/// the PropertyName and NewName inherited from the environment captured at id 2.
		/// </summary>
		public virtual Flowable MatchExpArgs(Compound exp, Environment env, Globals globals)
		{
			Frame endframe = PairFrame.nil;
			if (((((System.Object) exp == (System.Object) Compound.nil) || (((System.Object) exp.cdr == (System.Object) Compound.nil) == false))) == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.Exp, (Flowable) exp.car));
				return endframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Logs first and then builds the result, so the message is emitted even though only the
		/// StandardFunOptions result is returned.
		/// </summary>
		public virtual Flowable LogRenamedProperty(Environment env, Globals globals)
		{
			// forceAllSolutions drives the LogEwi stream to completion for its effect; its value
			// is discarded.
			env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmErrorBehaviorDifferent).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// StandardFunOptions is curried: applied to (NewName) it yields a function, which is
			// then applied to (Exp).
			return env.lookupVariable(SymbolCatalog.StandardFunOptions).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Needs at least one argument: the first becomes SourceMap and whatever follows, possibly
		/// nothing, becomes the TargetMap segment.
		/// </summary>
		public virtual Flowable MatchFunctionDiffArgs(Compound exp, Environment env, Globals globals)
		{
			Frame endframe = PairFrame.nil;
			// Only an empty argument list fails; a single argument still matches, with an empty
			// TargetMap.
			if (((System.Object) exp == (System.Object) Compound.nil) == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.SourceMap, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The remaining list is passed as both exp and iseg; only exp is used to build the
			// segment.
			return BindTargetMapSegment(exp, exp, endframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the rest of the list, from exp to the end, in one SegmentAtom so it can later be
		/// spliced as several arguments; for (src t1 t2), TargetMap holds (t1 t2).
		/// </summary>
		public virtual Flowable BindTargetMapSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The assignment to cframe only feeds the return; the updated frame is the result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetMap, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Picks between the two-parameter and one-parameter message depending on whether TargetMap
		/// is empty.
		/// </summary>
		public virtual Flowable LogFunctionDiff(Environment env, Globals globals)
		{
			// Head equal to FALSE means the segment is not empty; crossAppend then splices its
			// items, so (src t1 t2) logs LogmFunctionDiffTwoParams src t1 t2, while (src) logs
			// LogmFunctionDiffOneParam src.
			return (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.TargetMap).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)?env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmFunctionDiffTwoParams).crossCons(env.lookupVariable(SymbolCatalog.SourceMap).crossCons(env.lookupVariable(SymbolCatalog.TargetMap).crossAppend(Compound.nil))), null, globals):env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmFunctionDiffOneParam).crossCons(env.lookupVariable(SymbolCatalog.SourceMap).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Needs at least three arguments, bound in order to FuncToApply, Num and Msg; any further
		/// arguments go to the Params segment.
		/// </summary>
		public virtual Flowable MatchLogEwiArgs(Compound exp, Environment env, Globals globals)
		{
			Frame endframe = PairFrame.nil;
			// Each of the three steps checks for the end of the list before reading car, so a list
			// with fewer than three items returns the empty stream at the first missing item.
			bool cond = (System.Object) exp == (System.Object) Compound.nil;
			if (cond == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.FuncToApply, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			cond = (System.Object) exp == (System.Object) Compound.nil;
			if (cond == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.Num, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			cond = (System.Object) exp == (System.Object) Compound.nil;
			if (cond == false)
			{
				endframe = endframe.addBinding(new Binding(SymbolCatalog.Msg, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// exp now points past Msg, so (f n m) gives an empty Params and (f n m p1 p2) gives
			// Params (p1 p2).
			return BindParamsSegment(exp, exp, endframe, env, globals);
		}
		
		/// <summary>
		/// Same segment construction as BindTargetMapSegment, but bound to Params; iseg is not
		/// used.
		/// </summary>
		public virtual Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// If EnableLogEwis is false, only Nop runs. Otherwise ten tests run in a fixed order, each
		/// pairing a Logm message with a reserved atom, and the first test that holds picks how the
		/// arguments are filled.
		/// </summary>
		public virtual Flowable LogEwiWithDefaults(Environment env, Globals globals)
		{
			// Each test has the form (X == FALSE) ? FALSE : Y, a short-circuit and: DiamondKeyword
			// applied to Params' SegmentLength and the reserved atom, then EqualsKeyword of Num
			// and LogmGetNum of the message. On a hit, FuncToApply gets that message plus values
			// from the Rs getters (object type, PME type, object name, PME, depending on the
			// message) instead of the caller's params. With no hit, it gets Epair(Num, Msg)
			// followed by the spliced Params. In every branch, the form FuncToApply returns is
			// passed with env.optimize() to Eval.
			return (env.lookupVariable(SymbolCatalog.EnableLogEwis).getHead() == Globals.FALSE)?env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals):
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.z1144091).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmWasNotUpgraded).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.z1144083).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmEventCallParams).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.m144086).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmWinformsEventNotSupported).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.m143854).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmConstantNotUpgraded).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.z1144091).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmErrorBehaviorDifferent).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.z1144091).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmPropCantUseRuntime).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.m143854).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmNameAtControlCollections).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.m143854).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmScaleModeNotSupported).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.m144086).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmErrorControlMouseIcon).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				(((env.lookupVariable(SymbolCatalog.DiamondKeyword).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ReservedAtoms.z1144083).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.LogmGetNum).apply(env.lookupVariable(SymbolCatalog.LogmControlsNotSupported).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)?
				((((Sexp) Globals.TRUE).getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Msg).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmControlsNotSupported).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmErrorControlMouseIcon).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmScaleModeNotSupported).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmNameAtControlCollections).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmPropCantUseRuntime).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPmeType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmErrorBehaviorDifferent).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPmeType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmConstantNotUpgraded).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmWinformsEventNotSupported).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmEventCallParams).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)
				:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.FuncToApply).apply(env.lookupVariable(SymbolCatalog.LogmWasNotUpgraded).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPmeType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals);
		}
		#endregion

		#region C#
		/// <summary>
		/// Continuation entry used by GenericInternalFunction after flatmap: the label matches the
		/// one given in apply, and state[0] is the Globals captured there.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 1: 
					// The frame in arg's head extends this closure's environment; the result is
					// also left in the static InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) (System.Object) arg.getHead()); 
					ret = this.LogFunctionDiff(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
				case 0: 
					InternalFunction.addjoinresult = this.env.adjoin((Frame) (System.Object) arg.getHead()); 
					ret = this.LogEwiWithDefaults(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
			}
			return ret;
		}
		#endregion
		#region Kleisli.NET

		/// <summary>
		/// Dispatches on closureid to a matcher and body. A failed match is handled after the
		/// switch, which reads argz again; for an id outside 0 to 4, argz stays null and null is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable opt = null;
			Flowable argz = null;
			bool cond;
			// Every case adjoins the matched frame to this.env, so a body sees both the captured
			// bindings and the newly matched arguments.
			switch (this.closureid)
			{
				// Second stage of a rename: the environment already holds PropertyName and
				// NewName, and this call supplies Exp.
				case 3: 
					argz = MatchExpArgs(args, this.env, globals); 
					cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
					if (cond == false) 
					{
						opt = LogRenamedProperty(this.env.adjoin((Frame) (System.Object) argz.getHead()), globals); 
					}
 
					break;
				
				// One-argument logging of a property that behaves differently; there is no
				// deferred path for this id.
				case 4: 
					argz = MatchWorksDiffArgs(args, this.env, globals); 
					cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
					if (cond == false) 
					{
						opt = LogWorksDiff(this.env.adjoin((Frame) (System.Object) argz.getHead()), globals); 
					}
 
					break;
				
				// First stage of a rename: returns an id 3 closure instead of a logged value.
				case 2: 
					argz = MatchRenameArgs(args, this.env, globals); 
					cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
					if (cond == false) 
					{
						opt = CreateRenameClosure(this.env.adjoin((Frame) (System.Object) argz.getHead()), globals); 
					}
 
					break;
				
				// When the call form is CallXOperator, the body is not run now; flatmap feeds each
				// frame to call with label 1.
				case 1: 
					argz = MatchFunctionDiffArgs(args, this.env, globals); 
					cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
					if (cond == false) 
					{
						// Direct use takes the frame from argz's head and runs LogFunctionDiff at
						// once.
						cond = ((System.Object) exp == (System.Object) SymbolCatalog.CallXOperator); 
						if (cond == false) 
						{
							opt = LogFunctionDiff(this.env.adjoin((Frame) (System.Object) argz.getHead()), globals); 
						}
						else
						{
							
							// The Globals are boxed into the state array because call only
							// receives label, state and arg.
							opt = argz.flatmap(new GenericInternalFunction(this, 1, new System.Object[]{globals}));
						}
					}
 
					break;
				
				// Same two paths as id 1, but the deferred path uses label 0, which call routes to
				// LogEwiWithDefaults.
				case 0: 
					argz = MatchLogEwiArgs(args, this.env, globals); 
					cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
					if (cond == false) 
					{
						cond = ((System.Object) exp == (System.Object) SymbolCatalog.CallXOperator); 
						if (cond == false) 
						{
							opt = LogEwiWithDefaults(this.env.adjoin((Frame) (System.Object) argz.getHead()), globals); 
						}
						else
						{
							
							opt = argz.flatmap(new GenericInternalFunction(this, 0, new System.Object[]{globals}));
						}
					}
 
					break;
				
			}
			// A match failure leaves argz equal to the empty stream, and the result then depends
			// only on exp.
			cond = ((System.Object) argz == (System.Object) KStream.theEmptyStream); 
			if (cond) 
			{
				// Under CallXOperator, a failed match yields no solutions and is not an error.
				cond = ((System.Object) exp == (System.Object) SymbolCatalog.CallXOperator); 
				if (cond) 
				{
					opt = KStream.theEmptyStream; 
				}
				else
				{
					
					// A symbol call form is returned unchanged as the value, leaving the call
					// unreduced.
					cond = ((System.Object) exp is SymbolAtom); 
					if (cond) 
					{
						opt = exp; 
					}
					else
					{
						
						// Any other call form that fails to match is reported through
						// OutOfTheLanguageException carrying exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
 
			return opt;
		}
		#endregion
		/// <summary>
		/// The copy keeps closureid but takes the given environment; null globals is harmless
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new EwiLoggingClosure(this.closureid, env, null);} 
	}
}
