/*
 * Implements four closure bodies of an interpreted language runtime, chosen by closureid. Each
 * apply call first pattern-matches the argument list into a Frame of bindings, then runs the
 * matching body in this.env adjoined with that frame. The bodies look up operators in the
 * environment and apply them to argument lists built with crossCons and crossAppend. They force
 * each definition with forceAllSolutions so that later steps can read it. Closure 3 turns a method
 * parameter into an ArgMarker expression, closure 2 turns a method into a named function type, and
 * closure 0 builds a closure 1 that recursively collects per-parameter expressions, while call
 * routes GenericInternalFunction continuations back to the two condition reducers.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;



	
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq {
/// <summary>
/// Closure atom whose closureid picks which match/evaluate pair apply runs. The constructor stores
/// the captured environment through the base class, and that environment, adjoined with a match
/// frame, is the scope for every body.
/// </summary>
[Serializable()]		
public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom { 
	/// <summary>
	/// Matches a two-element argument list whose first element passes AMHelper.isType against
	/// TvbsldCMethodParamInfo, and binds Param to that element and LibraryName to the second.
	/// Returns the frame on success and theEmptyStream otherwise, which apply treats as a failed
	/// match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		Frame v_frame = PairFrame.nil;
		 bool v_mismatch;
		// Length is checked before any car/cdr access, so a list of one or three elements fails
		// here without reaching the type test.
		v_mismatch = !(exp.Length() == 2);
		 if (!v_mismatch) { 
		v_mismatch = !AMHelper.isType(LispSymbolCatalog.TvbsldCMethodParamInfo, exp.car, env, globals);
	 if (! v_mismatch) { 
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.Param,(Flowable) (exp.car)));
		 } else {
		return KStream.theEmptyStream;
	} 
		// Only the first element is type-checked; the second is bound to LibraryName without any
		// test.
		exp = exp.cdr;
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.LibraryName,(Flowable) (exp.car)));
		return v_frame;
		 } else {
		return KStream.theEmptyStream;
	} 	
	} 
/// <summary>
/// Body of closure 3. Defines Params as Segment applied to no arguments, then branches on whether
/// IsParamArray of Param equals 1. If it does not, EvaluateDoLoop builds the result. If it does,
/// ArgParamArrayMarker is applied to the parameter's KGetName value alone, skipping all type and
/// flag handling.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		((Sexp) (env.defineVariable(LispSymbolCatalog.Params,(Sexp) (env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		// The EqualOp result is compared by its head against Globals.FALSE, so any head other than
		// FALSE counts as true and selects the ArgParamArrayMarker branch.
		return (Sexp) (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsParamArray, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ?EvaluateDoLoop(env, globals) : env.lookupVariable(LispSymbolCatalog.ArgParamArrayMarker).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	} 
	/// <summary>
	/// Body for a parameter that is not a param array. Derives a type expression for Param and
	/// assembles an ArgMarker call from optional, by-value, type, name and default-value parts.
	/// Stores that call as ArgResult, adjusts its in/out/pointer flags and returns ArgResult.
	/// Depends on Param and LibraryName bound by MatchBindingPair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDoLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		// Child environment for the definitions that follow. PExtType starts as GetVbTypeInfo of
		// the parameter type. When DiamondSymbol of its GetProxy and 0 is true and its GetTypeKind
		// equals TypeKindDispatch, it is replaced by GetParentType of its GetDispatch. ExpTypeAlt
		// is then CreateTypeExpression of PParamType when DiamondSymbol of the possibly replaced
		// PExtType proxy and 0 is false. It is the UInt32Marker result when IsOleColorFromAx of
		// PParamType equals 1, and CreateTypeExpression of PExtType otherwise.
		env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
		((Sexp) (env.defineVariable(LispSymbolCatalog.PParamType,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetParamType, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.PExtType,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetVbTypeInfo, env.lookupVariable(LispSymbolCatalog.PParamType)).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		((((env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PExtType)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ?Globals.FALSE : env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.PExtType)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindDispatch).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).getHead()) == Globals.FALSE ?Globals.TRUE : env.setVariable(LispSymbolCatalog.PExtType,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetParentType, MUtils.the_sexecuting(LispSymbolCatalog.GetDispatch, env.lookupVariable(LispSymbolCatalog.PExtType)).apply((Compound) Compound.nil, (Flowable) null, globals)).apply((Compound) Compound.nil, (Flowable) null, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.ExpTypeAlt,(Sexp) ((env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PExtType)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PParamType).crossCons((Flowable) Compound.nil), (Flowable) null, globals) : (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOleColorFromAx, env.lookupVariable(LispSymbolCatalog.PParamType)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PExtType).crossCons((Flowable) Compound.nil), (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.UInt32Marker).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		{
			// ArgResult is ArgMarker applied to a_second, a_fourth and a three-part tail. The tail
			// holds the type (ExpTypeAlt, or ForceIntToShort of it when a_fifth holds), the name
			// from KGetName and a default segment. That segment is empty unless HasDefaultValue
			// equals 1; then it holds Eval of ReadFromString of the KGetDefaultValue text in
			// env.optimize().
			Zenletia.Kablok.Runtime.evaluator.environments.Environment a_env = env;
			SymbolAtom a_tag = LispSymbolCatalog.ArgResult;
			Flowable a_first = env.lookupVariable(LispSymbolCatalog.ArgMarker);
			// Optional parameters contribute a segment holding the OptionalMarker result. Other
			// parameters contribute an empty segment, so nothing is added to the ArgMarker
			// arguments.
			Flowable a_second = (Flowable) (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOptional, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.OptionalMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			// Kept as an unreduced Flowable so that a_fourth can flatmap it through
			// ReduceCondition.
			Flowable a_third = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsByRef, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			SpecialFormClosure a_closure = this;
			int a_label = 1;
			object[] a_state = new Object[]{env, globals};
			// The flatmap routes each IsByRef comparison result to call with label 1, which is
			// ReduceCondition. That method yields the result when it is not FALSE, and otherwise
			// tests whether IsOutParam exceeds 0. So a ByValMarker segment is added only when the
			// parameter is neither ByRef nor out; a symbolic result throws UnknownErrorException.
			Flowable a_fourth = (a_third.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(a_closure, a_label, a_state)).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.ByValMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
			// True only when ExpTypeAlt passes CheckTermination and SegmentIncludes reports
			// LibraryName absent from UserLibraries; in that case the type is wrapped in
			// ForceIntToShort. Any failed test gives FALSE. CheckTermination is evaluated first,
			// so the library lookup runs only for a matching type.
			Flowable a_fifth = (CheckTermination(env, globals).getHead()) != Globals.FALSE ? ((env.lookupVariable(LispSymbolCatalog.SegmentIncludes).apply(env.lookupVariable(LispSymbolCatalog.LibraryName).crossCons(env.lookupVariable(LispSymbolCatalog.UserLibraries).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? (Flowable) Globals.FALSE : Globals.TRUE) : Globals.FALSE;
			((Sexp) (a_env.defineVariable(a_tag,(Sexp) (a_first.apply(a_second.crossAppend(a_fourth.crossAppend(((a_fifth.getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.ExpTypeAlt) : env.lookupVariable(LispSymbolCatalog.ForceIntToShort).apply(env.lookupVariable(LispSymbolCatalog.ExpTypeAlt).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Flowable) ((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.HasDefaultValue, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Eval).apply(env.lookupVariable(LispSymbolCatalog.ReadFromString).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetDefaultValue, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) (env.optimize())).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals))))).forceAllSolutions();
		}
		((env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsInParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? MUtils.the_sexecuting(LispSymbolCatalog.SetIsInParam, env.lookupVariable(LispSymbolCatalog.ArgResult)).apply(SexpressionAtoms.SecondCompound != null ? SexpressionAtoms.SecondCompound : (SexpressionAtoms.SecondCompound = new Compound((Sexp) Globals.TRUE, (Compound) Compound.nil)), (Flowable) null, globals) : Globals.TRUE).forceAllSolutions();
		((env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOutParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? MUtils.the_sexecuting(LispSymbolCatalog.SetIsOutParam, env.lookupVariable(LispSymbolCatalog.ArgResult)).apply(SexpressionAtoms.SecondCompound != null ? SexpressionAtoms.SecondCompound : (SexpressionAtoms.SecondCompound = new Compound((Sexp) Globals.TRUE, (Compound) Compound.nil)), (Flowable) null, globals) : Globals.TRUE).forceAllSolutions();
		((env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsPtrParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? MUtils.the_sexecuting(LispSymbolCatalog.SetIsPtrParam, env.lookupVariable(LispSymbolCatalog.ArgResult)).apply(SexpressionAtoms.SecondCompound != null ? SexpressionAtoms.SecondCompound : (SexpressionAtoms.SecondCompound = new Compound((Sexp) Globals.TRUE, (Compound) Compound.nil)), (Flowable) null, globals) : Globals.TRUE).forceAllSolutions();
		// The three preceding statements set the matching flag on ArgResult to (TRUE) when
		// IsInParam, IsOutParam or IsPtrParam is above 0. They share one lazily created
		// SexpressionAtoms.SecondCompound list. a_allFlags is the pointer test only when the in
		// and out tests both passed, and FALSE otherwise. When it holds, the out flag is reset
		// using the cached (FALSE) list in FirstCompound. Example: in=1, out=1, ptr=1 ends with
		// only the in and pointer flags set.
		Flowable a_allFlags = (env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsInParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? ((env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOutParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsPtrParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)) : Globals.FALSE;
		((a_allFlags.getHead()) != Globals.FALSE ? MUtils.the_sexecuting(LispSymbolCatalog.SetIsOutParam, env.lookupVariable(LispSymbolCatalog.ArgResult)).apply(SexpressionAtoms.FirstCompound != null ? SexpressionAtoms.FirstCompound : (SexpressionAtoms.FirstCompound = new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil)), (Flowable) null, globals) : Globals.TRUE).forceAllSolutions();
		// Read back from the child environment, where the ArgMarker result was defined and its
		// flags were set.
		return env.lookupVariable(LispSymbolCatalog.ArgResult);
	} 
/// <summary>
/// Tests whether the head of ExpTypeAlt matches the IntegerMarker functor form with no further
/// elements. Returns Globals.TRUE or Globals.FALSE rather than the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermination(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
	Sexp a_exp = env.lookupVariable(LispSymbolCatalog.ExpTypeAlt).getHead();
		{
			Frame a_cframe = PairFrame.nil;
			// An empty starting frame is passed; only whether the match produced something other
			// than theEmptyStream is used.
			return CheckFunctorExpression(a_exp, a_cframe, env, globals) != KStream.theEmptyStream ? (Flowable) Globals.TRUE : Globals.FALSE;
		} 
	} 
/// <summary>
/// Returns the frame from MatchEmptyList when WfeHelper.wfeFunctorCheckExpression, called with
/// IntegerMarker, gives a non-null result. A null result means no match and yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
	// The non-null return of the helper replaces exp and is cast to Compound, so its cdr holds the
	// elements after the functor; those must be empty.
	return (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbolCatalog.IntegerMarker)) != null ? (Flowable) MatchEmptyList((Compound) ((Compound) (exp)).cdr, cframe, env, globals) : KStream.theEmptyStream;	} 
	/// <summary>
	/// Succeeds with the incoming frame unchanged only for the empty list; any remaining element
	/// makes the match fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		return exp == Compound.nil ? (Flowable) cframe : KStream.theEmptyStream;
	} 
	/// <summary>
	/// Continuation for label 1. Leaves a non-FALSE constant as the result. For FALSE it falls back
	/// to a second test, whether IsOutParam of Param exceeds 0, reduced through label 0. Together
	/// this gives a constant OR of the two tests, and the second test is not evaluated when the
	/// first holds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		 bool v_test;
		// Symbolic values cannot be decided here, so a symbolic argument raises
		// UnknownErrorException rather than being passed on.
		v_test = !arg.symbolicP();
		 if (!v_test) { 
		throw new UnknownErrorException("Condition not reducible to constant");
		 }
		v_test = !(arg == Globals.FALSE);
		 if (!v_test) { 
		// The GenericInternalFunction carries env and globals as state[0] and state[1]. call casts
		// them back before invoking ReduceConstantCondition.
		return env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOutParam, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{env, globals}));
		 }
		return arg;		
	} 
	/// <summary>
	/// Continuation for label 0 and the last step of the OR. Returns Globals.FALSE for FALSE and
	/// the argument itself for any other non-symbolic value; symbolic input throws as in
	/// ReduceCondition.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		 bool v_test;
		v_test = !arg.symbolicP();
		 if (!v_test) { 
		throw new UnknownErrorException("Condition not reducible to constant");
		 }
		v_test = !(arg == Globals.FALSE);
		 if (!v_test) { 
		return Globals.FALSE;
		 }
		return arg;		
	} 
	/// <summary>
	/// Matches a two-element list whose first element passes AMHelper.isType against
	/// TvbsldCMethodInfo. Binds PMethod to that element and PropType to the unchecked second
	/// element, or returns theEmptyStream for any other shape.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		Frame v_frame = PairFrame.nil;
		 bool v_mismatch;
		v_mismatch = !(exp.Length() == 2);
		 if (!v_mismatch) { 
		v_mismatch = !AMHelper.isType(LispSymbolCatalog.TvbsldCMethodInfo, exp.car, env, globals);
	 if (! v_mismatch) { 
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.PMethod,(Flowable) (exp.car)));
		 } else {
		return KStream.theEmptyStream;
	} 
		exp = exp.cdr;
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.PropType,(Flowable) (exp.car)));
		return v_frame;
		 } else {
		return KStream.theEmptyStream;
	} 	
	} 
/// <summary>
/// Body of closure 2. Derives the method's type info, its library name and a full name, which is
/// StringAppend of LibraryName, DotAtom and the type's KGetName. Then builds a FunTypeMarker of
/// return type and arguments, and returns a one-element segment pairing the full name with it
/// through Epair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoPhaseBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		((Sexp) (env.defineVariable(LispSymbolCatalog.PTypeInfo,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetInterfaceInfo, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil, (Flowable) null, globals)).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.LibraryName,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound) Compound.nil, (Flowable) null, globals)).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.StrCompleteName,(Sexp) (env.lookupVariable(LispSymbolCatalog.StringAppend).apply(env.lookupVariable(LispSymbolCatalog.LibraryName).crossCons(((Sexp) (SexpressionAtoms.DotAtom)).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.NSymbol,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetNumParams, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil, (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.PLastParam,(Sexp) (Compound.nil)))).forceAllSolutions();
		// Holds only when PropType IsEqual GetAtom, NSymbol exceeds 0, DiamondSymbol of the invoke
		// kind and InvokeFunc is true, and the return type's name symbol IsEqual
		// AmpersandVoidAtom. The tests are nested, so later ones run only after earlier ones pass.
		// When it holds, UpdateStateVariable moves the last parameter into PLastParam and lowers
		// NSymbol by one.
		Flowable a_useLastParam = (env.lookupVariable(LispSymbolCatalog.IsEqual).apply(env.lookupVariable(LispSymbolCatalog.PropType).crossCons(((Sexp) (SexpressionAtoms.GetAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? ((env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) != Globals.FALSE ? ((env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetInvokeKind, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.InvokeFunc).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead()) == Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(LispSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetNameSymbol, MUtils.the_sexecuting(LispSymbolCatalog.GetRetType, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil, (Flowable) null, globals)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.AmpersandVoidAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)) : Globals.FALSE) : Globals.FALSE;
		((a_useLastParam.getHead()) == Globals.FALSE ?Globals.TRUE : UpdateStateVariable(env, globals)).forceAllSolutions();
		// PLastParam starts as nil, so this is TRUE only after UpdateStateVariable set it and
		// IsNull no longer reports it null. The return type then comes from GetParamType of that
		// parameter when DiamondSymbol of its proxy and 0 holds, and from GetRetType of the method
		// otherwise.
		Flowable a_hasLastParam = (env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PLastParam).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead()) != Globals.FALSE ? (Flowable) Globals.FALSE : Globals.TRUE;
		((Sexp) (env.defineVariable(LispSymbolCatalog.RetType,(Sexp) ((((a_hasLastParam.getHead()) == Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PLastParam)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(((Sexp) (SexpressionAtoms.ZeroAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).getHead()) == Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetRetType, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetParamType, env.lookupVariable(LispSymbolCatalog.PLastParam)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.ArgsSegment,(Sexp) (env.lookupVariable(LispSymbolCatalog.GetArgsFromParamInfo).apply(env.lookupVariable(LispSymbolCatalog.MinusOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.PMethod).crossCons(env.lookupVariable(LispSymbolCatalog.LibraryName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals))))).forceAllSolutions();
		((Sexp) (env.defineVariable(LispSymbolCatalog.Func,(Sexp) (env.lookupVariable(LispSymbolCatalog.FunTypeMarker).apply(env.lookupVariable(LispSymbolCatalog.RetType).crossCons(env.lookupVariable(LispSymbolCatalog.ArgsSegment).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))))).forceAllSolutions();
		// ArgsSegment was built from GetArgsFromParamInfo with NSymbol minus 1, the method and
		// LibraryName, using the count as lowered by the last-parameter step. Example: a method
		// with 3 parameters that takes that step has NSymbol 2, so 1 is passed.
		return env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.StrCompleteName).crossCons(env.lookupVariable(LispSymbolCatalog.Func).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	} 
/// <summary>
/// Stores GetParam of PMethod, applied to NSymbol minus 1, into PLastParam, then stores NSymbol
/// minus 1 back into NSymbol. The read must come first because it uses the old count. Example:
/// NSymbol 3 gives PLastParam from GetParam applied to 2, and NSymbol becomes 2. Returns the
/// setVariable result, which EvaluateTwoPhaseBlock only forces.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateStateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		env.setVariable(LispSymbolCatalog.PLastParam,(Sexp) (MUtils.the_sexecuting(LispSymbolCatalog.GetParam, env.lookupVariable(LispSymbolCatalog.PMethod)).apply(env.lookupVariable(LispSymbolCatalog.MinusOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
		return (Sexp) (env.setVariable(LispSymbolCatalog.NSymbol,(Sexp) (env.lookupVariable(LispSymbolCatalog.MinusOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))));
	} 
	/// <summary>
	/// Matches any three-element list without type checks, binding NumberOfParams, PMethodInfo and
	/// LibraryName in that order; other lengths give theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		Frame v_frame = PairFrame.nil;
		 if (exp.Length() == 3) { 
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.NumberOfParams,(Flowable) (exp.car)));
		exp = exp.cdr;
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.PMethodInfo,(Flowable) (exp.car)));
		exp = exp.cdr;
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.LibraryName,(Flowable) (exp.car)));
		return v_frame;
		 } else {
		return KStream.theEmptyStream;
	} 	
	} 
/// <summary>
/// Body of closure 0. Defines GettingArgs as a new closure 1 that captures this same environment,
/// so lookups of GettingArgs, PMethodInfo and LibraryName from inside it resolve here. Then applies
/// it to NumberOfParams to start the recursion.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		((Sexp) (env.defineVariable(LispSymbolCatalog.GettingArgs,(Sexp) (new SpecialFormClosure(1, env, globals))))).forceAllSolutions();
		return env.lookupVariable(LispSymbolCatalog.GettingArgs).apply(env.lookupVariable(LispSymbolCatalog.NumberOfParams).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	} 
/// <summary>
/// Matches a list of exactly one element and binds that element to NSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		Frame v_frame = PairFrame.nil;
		 // The condition is true only when exp is not nil and its cdr is nil. An empty list, or
		 // one with two or more elements, returns theEmptyStream.
		 if (!(exp == Compound.nil ? true : !((Sexp) (exp.cdr) == Compound.nil))) { 
		v_frame = v_frame.addBinding(new Binding(LispSymbolCatalog.NSymbol,(Flowable) (exp.car)));
		return v_frame;
		 } else {
		return KStream.theEmptyStream;
	} 	
	} 
/// <summary>
/// Body of closure 1. When NSymbol is not above -1 it returns an empty segment, which ends the
/// recursion. Otherwise it calls GettingArgs with NSymbol minus 1 and appends
/// GetExprFromMethodParamInfo of GetParam at NSymbol with LibraryName. Example: NumberOfParams 1
/// runs GettingArgs for 1, 0 and -1; the -1 call is empty, so entries appear for index 0 and then
/// index 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
		// The recursive call comes before crossAppend, so the entries for lower indices come
		// before those for higher ones.
		return env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.MinusOneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() == Globals.FALSE ?env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.GettingArgs).apply(env.lookupVariable(LispSymbolCatalog.MinusOp).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(((Sexp) (SexpressionAtoms.OneAtom)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossAppend(env.lookupVariable(LispSymbolCatalog.GetExprFromMethodParamInfo).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetParam, env.lookupVariable(LispSymbolCatalog.PMethodInfo)).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.LibraryName).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
	} 

		/// <summary>
		/// Entry point for the GenericInternalFunction continuations created in this class. label
		/// selects the reducer, and state must hold the Environment at index 0 and the Globals at
		/// index 1. Any other label leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
		        			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			       			switch (label)
			       			{

                            case 1: result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			       				break;

                            case 0: result = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			       				break;

			       			}
		        			return result;
		 }
/// <summary>
/// closureid selects the body in apply: 0 runs MatchTripleForm/EvaluateNestedClosure, 1
/// MatchSingleForm/EvaluateSequence, 2 MatchPairForm/EvaluateTwoPhaseBlock and 3
/// MatchBindingPair/EvaluateCond. The globals argument is not stored, since each apply receives its
/// own.
/// </summary>
public int closureid = 0;public SpecialFormClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
closureid = cid;
}
/// <summary>
/// Runs the matcher for closureid against args in the captured environment. On success the first
/// element of the returned frame stream is adjoined to that environment, and the body runs in the
/// result.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Flowable result = null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;

    switch(closureid) {
    		case 1: 
			value = MatchSingleForm( args, this.env, globals);
			if (value != KStream.theEmptyStream) {
				
			result = EvaluateSequence( env.adjoin( (Frame) value.getHead()), globals);
	}
			break;
		case 3: 
			value = MatchBindingPair( args, this.env, globals);
			if (value != KStream.theEmptyStream) {
				
			result = EvaluateCond( env.adjoin( (Frame) value.getHead()), globals);
	}
			break;
		case 2: 
			value = MatchPairForm( args, this.env, globals);
			if (value != KStream.theEmptyStream) {
				
			result = EvaluateTwoPhaseBlock( env.adjoin( (Frame) value.getHead()), globals);
	}
			break;
		case 0: 
			value = MatchTripleForm( args, this.env, globals);
			if (value != KStream.theEmptyStream) {
				
			result = EvaluateNestedClosure( env.adjoin( (Frame) value.getHead()), globals);
	}
			break;
    }
    // A failed match is answered from exp. It returns theEmptyStream when exp is CallXOperator and
    // exp itself when exp is any other SymbolAtom, and throws OutOfTheLanguageException for
    // anything else.
    if(value == KStream.theEmptyStream) {
	   	if (exp == LispSymbolCatalog.CallXOperator) return KStream.theEmptyStream;
	   	else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) return exp;
	   	else throw new OutOfTheLanguageException(exp);
    }
    return result;
  }

/// <summary>
/// Copies keep closureid but bind to the given environment; the null globals is ignored by the
/// constructor.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
  {
    return new SpecialFormClosure(closureid, env, null);
  }
}
}
