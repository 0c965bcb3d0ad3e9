/*
 * Builds a result expression from variables held in the environment, picking among several rewrite
 * forms through a chain of evaluator lookups. Evaluate first binds NewIdName and MapParam, then
 * returns a MapDot form, a let-style CallKeyword form, or the result of EvaluateElseBranch.
 * EvaluateElseBranch binds IdName through EvaluateSubject and either returns its own MapDot form
 * or hands off to EvaluateConclusion, which builds a set-style CallKeyword form. The remaining
 * methods are small matchers: each checks that an expression is headed by a given marker, binds
 * its parts into a fresh frame, and returns theEmptyStream when the shape does not fit. Branches
 * compare the head of a call's result by reference to Globals.FALSE, so any other value counts as
 * true, and the methods share state only through environment variables, which must be defined
 * before the steps that read them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	public partial class ApplicationEvaluator:ClosureAtom
	{
	/// <summary>
	/// NewIdName is bound to GetRenamedReferenceName, run against RenamingTable, applied to
	/// (FuncName FALSE), and MapParam to FunctionArgs applied to FuncName consed onto Params; both
	/// are forced at once so later lookups read computed values. If IsNotSupportedType on the
	/// complete name of XSymbol's type symbol is not FALSE, the result is MapDot over (type symbol,
	/// IdSymbol, EqualsMarker(NewVar, ResultantValue)). Otherwise a non-FALSE ComWithLet yields
	/// CallKeyword using NewIdName with LetPropertyKind plus the default-props result, and a FALSE
	/// one leads, via a test of Globals.TRUE's head, to EvaluateElseBranch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	((Sexp)env.defineVariable(SymbolAtoms.NewIdName,MUtils.the_sexecuting(SymbolAtoms.GetRenamedReferenceName,env.lookupVariable(SymbolAtoms.RenamingTable)).apply(env.lookupVariable(SymbolAtoms.FuncName).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),null,globals))).forceAllSolutions();((Sexp)env.defineVariable(SymbolAtoms.MapParam,env.lookupVariable(SymbolAtoms.FunctionArgs).apply(env.lookupVariable(SymbolAtoms.FuncName).crossCons(env.lookupVariable(SymbolAtoms.Params).crossAppend(Compound.nil)),null,globals))).forceAllSolutions();return(object)env.lookupVariable(SymbolAtoms.IsNotSupportedType).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead()==(object)Globals.FALSE?(object)env.lookupVariable(SymbolAtoms.ComWithLet).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil)),null,globals).getHead()==(object)Globals.FALSE?(object)(((Sexp)Globals.TRUE).getHead())==(object)Globals.FALSE?Globals.FALSE:EvaluateElseBranch(env,globals):env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewIdName).crossCons(((Sexp)Constants.LetPropertyKind).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.ForceArgAndFillOpts).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.MapParam).crossCons(Compound.nil)),null,globals).crossAppend(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals):MUtils.the_sexecuting(SymbolAtoms.MapDot,env.lookupVariable(SymbolAtoms.MappingTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);}
	/// <summary>
	/// IdName is bound from EvaluateSubject and forced first, because EvaluateConclusion reads it.
	/// When ActivexWithSet on (XSymbol IdSymbol) gives FALSE, the result is MapDot with an
	/// EqualsMarker whose left side is GetNewFunction applied to NewVar, not NewVar itself as in
	/// Evaluate; otherwise EvaluateConclusion builds the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){((Sexp)env.defineVariable(SymbolAtoms.IdName,EvaluateSubject(env,globals))).forceAllSolutions();return(object)env.lookupVariable(SymbolAtoms.ActivexWithSet).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil)),null,globals).getHead()==(object)Globals.FALSE?MUtils.the_sexecuting(SymbolAtoms.MapDot,env.lookupVariable(SymbolAtoms.MappingTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.GetNewFunction).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals):EvaluateConclusion(env,globals);}
	/// <summary>
	/// ResultantValueConv is defined from UpgradeActivexSetValue over (XSymbol IdName NewVar
	/// ResultantValue) before TryMatchBindings runs, so a typed-function match there has a binding
	/// to overwrite. The returned CallKeyword form mirrors the let branch of Evaluate but uses
	/// IdName with SetPropertyKind and ends the argument list with ResultantValueConv instead of
	/// the default-props result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConclusion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){((Sexp)env.defineVariable(SymbolAtoms.ResultantValueConv,env.lookupVariable(SymbolAtoms.UpgradeActivexSetValue).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdName).crossCons(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil)))),null,globals))).forceAllSolutions();TryMatchBindings(env,globals).forceAllSolutions();return env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdName).crossCons(((Sexp)Constants.SetPropertyKind).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.ForceArgAndFillOpts).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.MapParam).crossCons(Compound.nil)),null,globals).crossAppend(env.lookupVariable(SymbolAtoms.ResultantValueConv).crossCons(Compound.nil))),null,globals);}
	/// <summary>
	/// Looks up FuncName's type symbol and matches it against the FunTypeMarker shape. On a match,
	/// if IsEqual finds TypeSymbol equal to TypeMarker applied to TypeArgList, ResultantValueConv
	/// is replaced by FuncallKeyword over IdKeyword(IdArgList) and
	/// ForceType(TypeMarker(TypeArgList), ResultantValue), and that set's result is returned;
	/// otherwise TRUE. With no match it returns Compound.nil and ResultantValueConv keeps the value
	/// EvaluateConclusion gave it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	// Only the first value of the GetTypeSymbol result is matched; later solutions are not looked
	// at.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parms=MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FuncName).crossCons(Compound.nil),null,globals).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow_frame=null;
	// Matching starts from an empty frame, so the new frame holds only the bindings CollectMatches
	// adds.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe=PairFrame.nil;
	// A successful match returns the frame itself as the stream, so getHead yields that frame; the
	// reassignment replaces only the local env parameter.
	if((flow_frame=CollectMatches(parms,aframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow_frame.getHead());Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	// TypeArgList and IdArgList are built on first use with ??= and reused afterwards, each a
	// one-element list around TypeArgAtom or IdArgAtom.
	if((object)env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.TypeMarker).apply(Constants.TypeArgList??(Constants.TypeArgList=new Compound((Sexp)Constants.TypeArgAtom,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).getHead()!=(object)Globals.FALSE){result=env.setVariable(SymbolAtoms.ResultantValueConv,env.lookupVariable(SymbolAtoms.FuncallKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(Constants.IdArgList??(Constants.IdArgList=new Compound((Sexp)Constants.IdArgAtom,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.TypeMarker).apply(Constants.TypeArgList??(Constants.TypeArgList=new Compound((Sexp)Constants.TypeArgAtom,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));}else result=Globals.TRUE;return result;
	}
	else{flow_frame=PairFrame.nil;return Compound.nil;}}
	/// <summary>
	/// Succeeds only when exp is headed by FunTypeMarker; the arguments after the marker go to
	/// AddSegmentBinding. Example: (FunTypeMarker T a b) binds TypeSymbol to T and SSymbol to the
	/// segment (a b), while any other head gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.FunTypeMarker))!=null){return AddSegmentBinding(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// An empty argument list fails with theEmptyStream, so (FunTypeMarker) alone does not match;
	/// the first element is bound to TypeSymbol and the rest, possibly empty, is passed on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol,(Flowable)exp.car));exp=exp.cdr;}else{return KStream.theEmptyStream;}return BindSegment(exp,exp,cframe,env,globals);}
	/// <summary>
	/// SSymbol is bound to a SegmentAtom over the whole remaining list, so a lone type with no
	/// further elements still succeeds with an empty segment. The frame is returned directly as the
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){{cframe=cframe.addBinding(new Binding(SymbolAtoms.SSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));}return cframe;}
	/// <summary>
	/// Returns the single name inside IdSymbol's value when it has the form (IdMarker name), else
	/// Constants.DefaultIdName. Example: (IdMarker foo) gives foo, while (IdMarker foo bar) and
	/// (IdMarker) give the default.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parms=env.lookupVariable(SymbolAtoms.IdSymbol).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow_frame=null;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe=PairFrame.nil;
	// Name is read back through the adjoined environment, whose new frame holds the one binding
	// made by BindSingleElement.
	if((flow_frame=MatchSubject(parms,aframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)flow_frame.getHead());return env.lookupVariable(SymbolAtoms.Name);}
	else{flow_frame=PairFrame.nil;return Constants.DefaultIdName;}}
	/// <summary>
	/// A non-null result of wfeFunctorCheckExpression is used as a Compound whose cdr holds the
	/// elements after IdMarker.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.IdMarker))!=null){return BindSingleElement(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// Passes only for a list of exactly one element; an empty list or one with a second element
	/// gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){cframe=cframe.addBinding(new Binding(SymbolAtoms.Name,(Flowable)exp.car));return cframe;}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// Matches an expression headed by CallMarker and expands its arguments in ExpandMatches; any
	/// other head gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.CallMarker))!=null){return ExpandMatches(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// The first argument is matched with MatchElement, and each resulting frame is flatmapped
	/// through a GenericInternalFunction that carries the remaining arguments, env and globals; an
	/// empty argument list gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(exp!=Compound.nil){return MatchElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,39,new Object[]{exp.cdr,env,globals}));}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// Accepts exactly one element and matches it with MatchTail; zero or several elements give
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){return MatchTail(exp.car,cframe,env,globals);}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// Requires the element to be headed by ParamListMarker; its arguments go to MatchRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.ParamListMarker))!=null){return MatchRest(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;}}
	/// <summary>
	/// No check is made here, so once ParamListMarker has matched, the rest always binds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return BindRestSegment(exp,exp,cframe,env,globals);}
	/// <summary>
	/// Params is bound to a SegmentAtom over every remaining element, an empty list included, and
	/// the frame is returned; Params is the name Evaluate reads when building MapParam.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){{cframe=cframe.addBinding(new Binding(SymbolAtoms.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}return cframe;}
	}
}
