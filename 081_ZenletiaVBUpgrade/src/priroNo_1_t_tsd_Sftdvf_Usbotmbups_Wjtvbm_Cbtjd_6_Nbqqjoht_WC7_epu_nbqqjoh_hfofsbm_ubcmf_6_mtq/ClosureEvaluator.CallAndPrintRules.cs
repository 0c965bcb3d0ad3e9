/*
 * Implements two rewrite rules over parsed s-expressions. One handles a Call form whose first
 * argument must be a Dot form. The other handles a print-style Call form. Each rule has a bind
 * step (BindCallExpression or BindPrintExpression) that stores the single input expression under
 * Expression in a fresh frame. Its execute step reads that value back from the environment, runs a
 * chain of functor matchers from an empty frame, and builds a helper method-call expression from
 * the first successful frame. Matchers fail by returning KStream.theEmptyStream and succeed by
 * returning the extended frame itself as a one-item result. Multi-argument matchers continue
 * through flatmap into numbered internal functions of this evaluator, one frame at a time.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
	[System.Serializable()]
	public partial class ClosureEvaluator
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Accepts only a one-element list; nil, or a list with a second element, gives the empty
		/// stream. For (e) it returns a new frame holding Expression = e, which ExecuteCallChoice
		/// later reads back through env.lookupVariable and getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		// Starts from PairFrame.nil; only the frame returned by addBinding is kept and returned,
		// which is why the result is reassigned to cframe.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		
		// Rejects exp when it is nil or its cdr is not nil, so it must hold exactly one element:
		// (a) passes, while () and (a b) both fail.
		if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)))))));
			return cframe;
		}
		else {
			// Failure is the shared empty-stream instance, which callers such as ExecuteCallChoice
			// test by reference with != rather than by content.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Delegates to ExecuteCallChoice, the only choice this rule has; the environment passed in
	/// must already contain the Expression binding made by BindCallExpression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCallRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		return ExecuteCallChoice(env,globals);
		
	}
	
	
	
	/// <summary>
	/// Rewrites the bound expression when it matches the Call pattern. Only the first frame of the
	/// match stream is used; any further solutions the flatmap chain yields are ignored. The
	/// matched frame is adjoined to env before any output is assembled, so every later
	/// lookupVariable can see the pattern bindings alongside outer names such as Helpers and the
	/// keyword builders.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCallChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		// Expression is held as a stream; getHead takes its first element, which is the single
		// element BindCallExpression bound.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp w_1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Expression)).getHead());
		
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_34 = null;
		
		// The match starts from an empty frame, so the resulting frame contains only bindings made
		// by the Call pattern chain.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame w_33 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// A result other than the shared empty stream means the pattern matched; the assignment
		// inside the condition keeps the result for the next line.
		if ((((w_34 = MatchCallFunctor(w_1,w_33,env,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Takes the first frame of the match result and adjoins it, producing the extended
			// environment that all later lookups in this branch use.
			env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(w_34)).getHead()))))));
			// Resolves Helpers and wraps it through MUtils.the_sexecuting with ScMethodCall; the
			// wrapped value is applied only at the return, to the fully built argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_helper = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ScMethodCall,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Helpers))))));
			// The New builder is looked up now but applied at the return, around the constructor
			// and parameter expressions.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_new = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.NewKeyword)));
			// Builds the one-element list (ConstructorArg) on first use and stores it back into
			// CachedAtoms, so later calls reuse the same Compound instead of allocating another.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound w_ctorArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CachedAtoms.ConstructorArgList) != null) ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.ConstructorArgList) : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.ConstructorArgList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.ConstructorArg)),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
			// Applies the constructor builder to (ConstructorArg); the null second argument and
			// globals follow the calling convention every apply in this method uses.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_ctor = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ConstructorKeyword))).apply(w_ctorArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// The Param builder is applied at the return to the two cast expressions built below,
			// in the order X then Y.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_param = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ParamKeyword)));
			
			// Same lazy store-and-reuse pattern as the constructor list, here for the one-element
			// list (FirstIdName).
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound w_firstIdArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CachedAtoms.FirstIdArgList) != null) ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.FirstIdArgList) : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.FirstIdArgList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.FirstIdName)),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
			// IdKeyword applied to (FirstIdName) yields the identifier used as the callee of the
			// first Funcall.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_xId = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.IdKeyword))).apply(w_firstIdArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// Builds ForceType(Single(), X): Single is applied to the empty list, and its result
			// is consed in front of the X value taken from the matched frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_xType = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ForceType))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Single))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.X))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// Funcall with the first identifier as callee and the forced type as its only
			// argument, i.e. the argument list (xId xType).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_xCall = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.FuncallKeyword))).apply(w_xId.crossCons(w_xType.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// Wraps that call as Cast(xCall, Integer()); IntegerKeyword is applied to the empty
			// list to produce the target type expression.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_xCast = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.CastKeyword))).apply(w_xCall.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.IntegerKeyword))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			
			// Lazily built and reused list (SecondIdName) for the Y chain.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound w_secondIdArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CachedAtoms.SecondIdArgList) != null) ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.SecondIdArgList) : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.SecondIdArgList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.SecondIdName)),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
			// Y chain: identical to the X chain except that it uses SecondIdName and the Y
			// binding.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_yId = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.IdKeyword))).apply(w_secondIdArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// ForceType(Single(), Y), with the Y value read from the adjoined environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_yType = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ForceType))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Single))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Y))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_yCall = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.FuncallKeyword))).apply(w_yId.crossCons(w_yType.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// Cast(yCall, Integer()); this becomes the second argument of Param at the return.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_yCast = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.CastKeyword))).apply(w_yCall.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.IntegerKeyword))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			
			// Assembles the helper call's argument list: HelperTarget, CallHelperName, then
			// New(ctor, Param(xCast, yCast)), followed by the elements of ArrowRes(Others).
			// crossAppend splices those elements in rather than nesting them. For example, if
			// ArrowRes yields (r1 r2), the list becomes (HelperTarget CallHelperName newExp r1
			// r2).
			return w_helper.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(CachedAtoms.HelperTarget)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(CachedAtoms.CallHelperName)).crossCons(w_new.apply(w_ctor.crossCons(w_param.apply(w_xCast.crossCons(w_yCast.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ArrowRes))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Others))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
		}
		else {
			// No match returns Compound.nil, the empty list, rather than the empty stream, so this
			// is the value callers see when the rule does not apply.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		
	}
	
	/// <summary>
	/// Checks the Call functor through WfeHelper; a non-null result replaces exp, and its cdr (the
	/// argument list) goes to MatchCallArguments with the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Call)))))) != null))) {
			return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#region aux_rules_for_MatchCallArguments
	
	/// <summary>
	/// Matches the first argument as a Dot form. Each frame that match yields is handed through
	/// flatmap to internal function 19 of this evaluator, together with the remaining arguments,
	/// env and globals. An empty argument list fails, so a Call with no arguments never matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((MatchDotFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)),env,globals})));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#endregion aux_rules_for_MatchCallArguments
	
	/// <summary>
	/// Requires exactly one element and matches it as a ParamList form; lists of zero or several
	/// elements fail before any functor check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return MatchParamListFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Checks the ParamList functor and passes its argument list to MatchParamListArguments with
	/// the current frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ParamList)))))) != null))) {
			return MatchParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#region aux_rules_for_MatchParamListArguments
	
	/// <summary>
	/// Matches the first ParamList argument as a Point, then continues with the rest through
	/// internal function 18, one frame at a time; an empty ParamList fails here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((MatchPointFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)),env,globals})));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#endregion aux_rules_for_MatchParamListArguments
	
	
	#region aux_rules_for_BindRemainingParams
	/// <summary>
	/// Passes the whole remaining list to BindOthersSegment as both of its list arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingParams(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		return BindOthersSegment(exp,exp,cframe,env,globals);
	}
	#endregion aux_rules_for_BindRemainingParams
	
	/// <summary>
	/// Binds Others to a SegmentAtom that runs from exp up to the empty list, covering every
	/// remaining element. It has no failure case and always returns the extended frame. For
	/// remaining arguments (p q), Others spans p and q; ExecuteCallChoice looks up Others and
	/// passes it to ArrowRes.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOthersSegment(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Others, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
		
	}
	#region aux_rules_for_MatchPointFunctor
	
	/// <summary>
	/// Checks the Point functor and hands its arguments to BindPointCoordinates.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Point)))))) != null))) {
			return BindPointCoordinates(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#endregion aux_rules_for_MatchPointFunctor
	
	/// <summary>
	/// Accepts exactly two coordinates: (a b) binds X = a and Y = b, while (a) or (a b c) gives the
	/// empty stream with nothing bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointCoordinates(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		// Length() walks the list, so a Point with any count other than two is rejected before any
		// binding is made.
		if ((((exp).Length() == 2))) {
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)))))));
			// Advances past the first coordinate so that car now refers to the second one.
			exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr));
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)))))));
			// The frame with both X and Y is returned as the one-item success result.
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#region aux_rules_for_MatchDotArguments
	/// <summary>
	/// Checks the Dot functor; its arguments must then have the shape (id marker) for
	/// MatchDotArguments to succeed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Dot)))))) != null))) {
			return MatchDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Two-step match over the Dot arguments: the first element is bound to Id, then exactly one
	/// element must remain, and it must be an IdMarker form. Example: (n m) binds Id = n and then
	/// tests m; (n) and (n m k) fail at the second step, and () fails at the first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// An empty argument list is rejected before anything is bound.
		bool rejected = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		
		
		if (!rejected) {
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)))))));
			// Steps past the element just bound to Id.
			exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Rejected if nothing is left or if more than one element is left.
		rejected = ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		
		
		if (!rejected) {
			// The Id binding is already in cframe, so a successful marker check returns a frame
			// that includes Id.
			return MatchIdMarkerFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#endregion aux_rules_for_MatchDotArguments
	
	/// <summary>
	/// Checks the IdMarker functor and passes its arguments on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarkerFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.IdMarker)))))) != null))) {
			return MatchIdMarkerArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Succeeds only for exactly one argument that is equalp to CachedAtoms.IdMarkerValue, and then
	/// returns the frame unchanged. This step binds nothing; it only constrains the shape of the
	/// Dot form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarkerArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp).car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.IdMarkerValue)))))) {
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#region aux_rules_for_BindPrintExpression
	/// <summary>
	/// Same shape rule as BindCallExpression: a one-element list binds Expression in a fresh frame,
	/// and anything else fails with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintExpression(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		
		if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)))))));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#endregion aux_rules_for_BindPrintExpression
	
	
	/// <summary>
	/// Delegates to ExecutePrintChoice, the only choice of the print rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutePrintRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		return ExecutePrintChoice(env,globals);
		
	}
	
	
	
	/// <summary>
	/// Print counterpart of ExecuteCallChoice. It matches the bound expression against the print
	/// Call pattern, adjoins only the first resulting frame, and builds a helper call whose
	/// trailing arguments come from ForceTypes. When there is no match, it returns Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutePrintChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		// First element of the Expression stream, as bound by BindPrintExpression.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp w_1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Expression)).getHead());
		
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_34 = null;
		
		Zenletia.Kablok.Runtime.evaluator.environments.Frame w_33 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// Reference comparison against the shared empty stream decides whether the print pattern
		// matched.
		if ((((w_34 = MatchPrintCallFunctor(w_1,w_33,env,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Adjoins the first matched frame so that Params and the other names resolve in the
			// extended environment.
			env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(w_34)).getHead()))))));
			// Builds ForceTypes(String(), ProcessPrintExps(...)), where ProcessPrintExps receives
			// the Params value spliced as its whole argument list by crossAppend. For Params (a
			// b), the inner call is ProcessPrintExps(a, b), not ProcessPrintExps((a b)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w_types = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ForceTypes))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.String))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ProcessPrintExps))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Params))).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
			// Applies the wrapped Helpers builder to (HelperTarget PrintHelperName …), with the
			// elements of the ForceTypes result spliced in after the two names rather than nested
			// as one list.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.ScMethodCall,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env).lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Helpers)))))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(CachedAtoms.HelperTarget)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(CachedAtoms.PrintHelperName)).crossCons(w_types.crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
		}
		else {
			// Like the call rule, a failed match yields the empty list instead of the empty
			// stream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		
	}
	
	/// <summary>
	/// Checks the same Call functor as MatchCallFunctor but continues into the print argument
	/// chain, so the two rules differ only in what they require of the arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrintCallFunctor(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq.SymbolCatalog.Call)))))) != null))) {
			return MatchPrintCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	#region aux_rules_for_MatchPrintCallArguments
	
	/// <summary>
	/// Matches the first argument with SkipSecondFunctor, then continues with the remaining
	/// arguments through internal function 17 for each frame; an empty argument list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrintCallArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((SkipSecondFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)),env,globals})));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#endregion aux_rules_for_MatchPrintCallArguments
	
	#region aux_rules_for_MatchPrintParamArguments
	/// <summary>
	/// Matches the first element with SkipFirstFunctor, then continues with the rest through
	/// internal function 16; an empty list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrintParamArguments(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((SkipFirstFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp).car)),cframe,env,globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp).cdr)),env,globals})));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	#endregion aux_rules_for_MatchPrintParamArguments
	
	/// <summary>
	/// Passes exp to BindSegmentOnly as both of its list arguments, the same way
	/// BindRemainingParams calls BindOthersSegment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintParams(
	
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		
		return BindSegmentOnly(exp,exp,cframe,env,globals);
	}
	}
}
