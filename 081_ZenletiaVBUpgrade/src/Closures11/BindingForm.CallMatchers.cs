/*
 * Pattern matchers that test parsed s-expression trees against fixed shapes and collect variable
 * bindings into frames, plus one rewriter that turns a matched expression into a string-typed trim
 * call. Each matcher returns a Flowable. On success it returns a Frame, possibly extended with new
 * bindings. On failure it returns KStream.theEmptyStream, and callers detect failure by comparing
 * with that shared empty stream. Matchers chain either by calling the next matcher directly for a
 * nested sub-shape or by flatmapping a numbered GenericInternalFunction continuation over the
 * frames produced so far. RewriteTrimExpression reads the Expression variable, which
 * BindExpression binds, tries its alternatives in order, and builds the call from the P1 variable
 * that ends up in the environment.
 */
namespace Zenletia.VBUpgrade.Closures11
{
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;

public partial class BindingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Matches a non-empty list: the first element is bound as TheId through BindTheIdAndContinue,
	/// and continuation 14 is flatmapped over the resulting frames with the rest of the list. An
	/// empty list fails with the empty stream, so at least one element is required.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return BindTheIdAndContinue(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,exp.cdr,env,globals));
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts only a one-element list, such as (x) but not () or (x y), and hands its single
	/// element to MatchParamListForm.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return MatchParamListForm(exp.car,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// wfeFunctorCheckExpression yields null unless exp is a form headed by ParamListType. On
		// success exp is reassigned to that form, and its cdr, the argument list, goes to
		// BindSingleParam.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null)
		return BindSingleParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one argument and binds P1 to it. For (ParamListType v) the result is cframe
	/// plus P1 = v, while zero or two arguments fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		// addBinding returns the extended frame, which is returned directly because a Frame
		// converts to the Flowable result type.
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P1,exp.car));return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds TheId to exp unconditionally, so this step cannot fail on shape. It then flatmaps
	/// continuation 13, which is given exp again, over the extended frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTheIdAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var o = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.TheId,exp));
		// The frame is held as a Flowable so that flatmap can be called on it.
		o=cframe;
		return o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,exp,env,globals));
	}
	/// <summary>
	/// Runs the IdType form check and then flatmaps continuation 12, which receives only env and
	/// globals, over whatever frames that check yields.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchIdTypeForm(exp,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,env,globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRTrimQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Calls the value bound to EqualQuery with a two-element argument list. The first element
		// is the result of running GetCompleteName with the SymbolTable value, through
		// MUtils.the_sexecuting, on the TheId value. The second is VbaRTrimFunctionName. Because
		// crossCons prepends, x.crossCons(y.crossCons(nil)) builds (x y). EqualQuery, SymbolTable
		// and TheId must all be bound in env.
		return env.lookupVariable(KeywordSymbols.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetCompleteName,env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.TheId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbaRTrimFunctionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Delegates directly to MatchIdTypeFunctor.
		return MatchIdTypeFunctor(exp,cframe,env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds only for a form headed by IdType, and passes that form's argument list to
		// MatchIdTypeArguments.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType))!=null)
		return MatchIdTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts exactly one argument but binds nothing. (IdType t) returns cframe unchanged, while
	/// (IdType) or (IdType a b) fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return cframe;
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Starts a fresh frame from PairFrame.nil, with no caller frame involved, and binds Expression
	/// to the single element of a one-element list. Lists of any other length fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var o = default(Zenletia.Kablok.Runtime.evaluator.environments.Frame);
		o=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		o=o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression,exp.car));
		return o;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTrimCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var n = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		// Result comes straight from RewriteTrimExpression with the same environment.
		n=RewriteTrimExpression(env,globals);
		return n;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteTrimExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of the Expression value is examined. The alternatives below are each
		// matched against the empty PairFrame, in the order call form, parameter-list form, then
		// catch-all.
		var head=env.lookupVariable(KeywordSymbols.Expression).getHead();
		var result=default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		var emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// matched is true for any result other than the shared empty stream.
		var matched=!((result=MatchCallAlternatives(head,emptyFrame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(matched){
			// Only the first frame of the match is adjoined, which makes its bindings, P1 among
			// them, visible to lookupVariable below. Any further frames in result are ignored.
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			// Built innermost first. StringType is applied to no arguments, and ForceType to (that
			// type, P1). IdKeyword is applied to the one-element compound (TrimName), DotKeyword
			// to (forced value, identifier), and CallKeyword to (dot form). The (TrimName)
			// compound is created on first use and cached in VisualBasicAliasTable.MidCompound, so
			// later rewrites reuse that object.
			return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.P1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((VisualBasicAliasTable.MidCompound!=null?VisualBasicAliasTable.MidCompound:VisualBasicAliasTable.MidCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.TrimName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		else{
			// Tried only when the call alternatives yield nothing. MatchParamListAlternative
			// accepts any one-argument ParamListType form, so a head that both alternatives accept
			// is rewritten by the first.
			matched=!((result=MatchParamListAlternative(head,emptyFrame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(matched){
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Same construction as the first branch but naming TrimStartName, with its
				// one-element compound cached in VisualBasicAliasTable.MidBCompound.
				return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.P1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((VisualBasicAliasTable.MidBCompound!=null?VisualBasicAliasTable.MidBCompound:VisualBasicAliasTable.MidBCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.TrimStartName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else{
				// Whatever MatchAnyExpression returns, this branch ends in Compound.nil, so a head
				// that fits neither earlier alternative yields the empty list instead of a call.
				matched=!((result=MatchAnyExpression(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(matched){
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else{
					result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Catch-all that accepts any expression and returns cframe with no new binding.
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same ParamListType check as MatchParamListForm, but the argument list is routed to
		// BindAlternativeParam.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null)
		return BindAlternativeParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Applies the same one-argument rule and P1 binding as BindSingleParam.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P1,exp.car));return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// cframe1 keeps the caller's frame for the promise built below.
		var cframe1=cframe;
		var o=default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		o=ResolveThirdForm(exp,cframe,env,globals);
		// The results of ResolveThirdForm are combined with interleave with those of
		// GenericPromise numbered 10, which is created from the same exp and the original frame.
		return o.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,exp,cframe1,env,globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Delegates directly to MatchCallFunctor.
		return MatchCallFunctor(exp,cframe,env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// For a form headed by CallType, its argument list goes to MatchCallArguments, and
		// anything else fails.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType))!=null)
		return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The first argument is skipped without being checked or bound, but it must exist.
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		exp=exp.cdr;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		// A second argument must exist too. It is matched by MatchParamListWithCall, and
		// continuation 9 is flatmapped with the arguments after it. For example, (CallType a
		// (ParamListType ...) b) passes (b) on, while (CallType a) fails here.
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return MatchParamListWithCall(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp.cdr,env,globals));
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The list is also passed as iseg, the start of the segment being matched.
		return MatchSegmentFrom(exp,exp,cframe,env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var v=default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		var p=cframe;
		// While each element yields exactly one frame, the loop continues with that frame. When an
		// element yields several frames, continuation 8 is flatmapped over them with the remaining
		// list and iseg, and the loop stops. A failing element hands the unconsumed rest to
		// EndOfSegment, which then fails because that rest is non-empty.
		while((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			if ((v=MatchAnyElement(exp.car,p,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// exp advances before the singleton test, so both the loop and continuation 8 see
				// only the elements after the one just matched.
				exp=exp.cdr;if (v.isSingletonStream())
				p=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead();
				else
				return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,exp,iseg,env,globals));
			}
			else return EndOfSegment(exp,cframe,env,globals);
		}
		// Reached only once every element is consumed, so exp is nil and EndOfSegment succeeds
		// with the frame this method was called with.
		return EndOfSegment(exp,cframe,env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts any element and returns cframe unchanged, adding no binding.
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds with cframe only when no elements remain, and any leftover element makes it
		// fail.
		if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return cframe;
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListWithCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// ParamListType form check, whose argument list goes to MatchSingleCall.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null)
		return MatchSingleCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Exactly one argument, which must itself pass the CallType check in
		// MatchCallFunctorInParamList. The accepted shape is therefore (ParamListType (CallType
		// ...)).
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return MatchCallFunctorInParamList(exp.car,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctorInParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// CallType form check, whose argument list goes to MatchCallBody.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType))!=null)
		return MatchCallBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Needs at least one argument. The first goes to ChainBodyFlow, and continuation 7 is
		// flatmapped with the remaining arguments. An empty list fails.
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return ChainBodyFlow(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,exp.cdr,env,globals));
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts a one-element list only, and its sole element goes to EvaluateHeadForm.
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		return EvaluateHeadForm(exp.car,cframe,env,globals);
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
