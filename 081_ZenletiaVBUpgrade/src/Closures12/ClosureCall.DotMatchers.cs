using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Closures12 {


	public partial class ClosureCall : ClosureAtom
	{
	
			/// <summary>
			/// Accepts a list of exactly one element and matches that element as an Id form; an
			/// empty list or one with a second element yields the empty stream.
			/// </summary>
			public Flowable MatchSingleId(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			// The negated test means "not empty and no second element", i.e. exactly one element;
			// the same idiom recurs in the args steps below.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchIdFunctor(exp.car,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			// exp is reassigned to the helper's result, so the cast to Compound and its cdr (the
			// Id's arguments) come from the checked form.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdType)) != null){
				return MatchItemNameArgs(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Succeeds only for exactly one argument that is equalp to VbFunctionMap.ItemName;
			/// nothing is bound, so the frame comes back unchanged.
			/// </summary>
			public Flowable MatchItemNameArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbFunctionMap.ItemName))) {
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
			}
	public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType)) != null){
				return MatchDotArgs(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Expects Dot arguments (container member): the first is bound to SymbolCatalog.Cont
			/// and the rest must be exactly one Id form whose sole argument becomes CtrlArrayName.
			/// Example: (A (Id B)) gives Cont=A, CtrlArrayName=B; (A) or (A X Y) fail.
			/// </summary>
			public Flowable MatchDotArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			bool cond=(exp == Compound.nil);
			if(!cond)
			{
				// The frame returned by addBinding replaces cframe and is the one carried into the
				// member check; the first element is cast to Flowable for the binding.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Cont,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A failure after Cont was bound still returns the empty stream, so that binding never
			// reaches the caller of a failed match.
			cond=(exp == Compound.nil || (exp.cdr != Compound.nil));
			if(!cond)
			{
				return MatchDotMemberId(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	public Flowable MatchDotMemberId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdType)) != null){
				return BindDotMemberName(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Binds CtrlArrayName to the member Id's sole argument, the same symbol
			/// BindCtrlArrayName uses, so either path leaves the name under one key.
			/// </summary>
			public Flowable BindDotMemberName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName,(Flowable)exp.car));
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
			}
	public Flowable MatchCtrlArrayId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdType)) != null){
				return BindCtrlArrayName(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Same shape as BindDotMemberName: exactly one argument, bound to CtrlArrayName; any
			/// other count fails.
			/// </summary>
			public Flowable BindCtrlArrayName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName,(Flowable)exp.car));
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// Reads the CtrlArray variable, takes the head of its value and tests whether it has the shape
	/// (DotWith (Id ItemName)), starting from an empty PairFrame; the frame produced by a match is
	/// dropped and only success or failure is reported.
	/// </summary>
	public Flowable CheckCtrlArrayIsDotWithItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp rvars = env.lookupVariable(SymbolCatalog.CtrlArray).getHead();
		Flowable query = (Flowable)null;
		Frame cframe = PairFrame.nil;
		Frame outValue;
		// Only identity with the empty-stream sentinel is tested, so any returned frame counts as
		// TRUE.
		if ((query=MatchDotWithFunctor(rvars, cframe, env, globals)) != KStream.theEmptyStream) {
			
			outValue = Globals.TRUE;
			return outValue;
		} else{
			query = PairFrame.nil;
			
			outValue = Globals.FALSE;
			return outValue;
		}
	}
	public Flowable MatchDotWithFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotWith)) != null){
				return MatchDotWithArgs(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// DotWith must carry exactly one argument, which must be an Id form.
			/// </summary>
			public Flowable MatchDotWithArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchDotWithId(exp.car,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	public Flowable MatchDotWithId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdType)) != null){
				return MatchDotWithItemName(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Mirrors MatchItemNameArgs: the Id's single argument must equal
			/// VbFunctionMap.ItemName.
			/// </summary>
			public Flowable MatchDotWithItemName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbFunctionMap.ItemName))) {
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// Combines a TypeType match with a second alternative deferred in a GenericPromise with index
	/// 7; c holds the incoming frame so the deferred branch starts from the same bindings as the
	/// first.
	/// </summary>
	public Flowable MatchTypeOrAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
Frame c=cframe;
// exp is not reassigned here, so the promise captures the same expression the first branch
// examined.
return MatchTypeTypeFunctor(exp,cframe,env,globals).interleave(new GenericPromise(this,7,new object[]{exp,c,env,globals}));
		}

			/// <summary>
			/// Single-alternative wrapper that delegates straight to the FunType matcher.
			/// </summary>
			public Flowable MatchFunTypeAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			return MatchFunTypeFunctor(exp,cframe,env,globals);
			}
	public Flowable MatchArrayAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return MatchArrayFunctor(exp,cframe,env,globals);
		}

			public Flowable MatchFunTypeFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FunType)) != null){
				return BindFunTypeSymbol(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// Requires exactly two arguments and binds TypeSymbol to the first; the second is accepted
	/// without inspection. Example: (T X) gives TypeSymbol=T; (T) or (T X Y) fail.
	/// </summary>
	public Flowable BindFunTypeSymbol(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}

			public Flowable MatchArrayFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArrayKeyword)) != null){
				return BindArrayTypeSymbol(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// Same rule as BindFunTypeSymbol for Array forms: two arguments, TypeSymbol bound to the
	/// first.
	/// </summary>
	public Flowable BindArrayTypeSymbol(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}

			public Flowable MatchTypeTypeFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.TypeType)) != null){
				return BindControlArrayTypeSymbol(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// Requires exactly two arguments whose first is equalp to VbFunctionMap.ControlArrayTag, and
	/// binds TypeSymbol to the second. Example: (ControlArrayTag Btn) gives TypeSymbol=Btn; (Other
	/// Btn) fails.
	/// </summary>
	public Flowable BindControlArrayTypeSymbol(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			bool cond=(exp.Length()!=2);
			if(!cond)
			{
			// cond is reused with the opposite sense: here true means the tag matched, while above
			// true meant a wrong length.
			cond=exp.car.equalp(VbFunctionMap.ControlArrayTag);
			if(!cond)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// Step past the tag so the bound value is the second element.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// Interleaves CheckFunctorThenBindSingle with the alternative deferred under index 5,
			/// both starting from the incoming frame.
			/// </summary>
			public Flowable MatchSingleOrAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
Frame c=cframe;
return CheckFunctorThenBindSingle(exp,cframe,env,globals).interleave(new GenericPromise(this,5,new object[]{exp,c,env,globals}));
			}
	public Flowable MatchCallAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return MatchCallFunctor(exp,cframe,env,globals);
		}

			public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallType)) != null){
				return MatchCallArgs(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// The first Call argument is skipped without being checked; the second must be a ParamList
	/// form. Each frame it yields is passed through flatmap to continuation 4 along with the
	/// arguments after the second. Example: (F (ParamList ...) R1 R2) hands (R1 R2) on; fewer than
	/// two arguments fail.
	/// </summary>
	public Flowable MatchCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			bool cond=(exp == Compound.nil);
			if(!cond)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			cond=(exp == Compound.nil);
			if(!cond)
			{
				// exp.cdr is captured now because the continuation runs later, once per frame from
				// the ParamList match.
				return MatchParamListFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	/// <summary>
	/// Starts a segment walk with the whole list kept as iseg, which travels to the continuation if
	/// the walk has to branch.
	/// </summary>
	public Flowable MatchSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSegmentItems(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the list item by item, threading the frame through the items until one fails, one
	/// yields several frames or the list runs out.
	/// </summary>
	public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		Flowable queryResult = null;
		Frame currentFrame = cframe;
		while((exp != Compound.nil))
		{
			if ((queryResult = MatchSegmentItem(((Sexp)exp.car), currentFrame, env, globals)) != KStream.theEmptyStream)
			{
				
				exp = exp.cdr;
				// While each item yields one frame the loop continues with that frame; the first
				// item with several frames hands the remainder (exp already advanced past it) to
				// continuation 3 via flatmap.
				if ((queryResult).isSingletonStream())
				{
					
					currentFrame = (Frame)((queryResult).getHead());
				}
				else
				{
					return queryResult.flatmap(new GenericInternalFunction(this,3,new object[]{exp, iseg, env, globals}));
				}
			}
			else
			{
				
				// exp is non-empty here, so EndOfSegment yields the empty stream: one failing item
				// fails the whole segment.
				return EndOfSegment(exp, cframe, env, globals);
			}
		}
		// The loop only exits with an empty list, so EndOfSegment succeeds and returns the frame
		// passed to it.
		return EndOfSegment(exp, cframe, env, globals);
	}
	/// <summary>
	/// Every item matches as it stands and adds no bindings.
	/// </summary>
	public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe;
	}
	/// <summary>
	/// Succeeds only once the list is fully consumed; leftover items mean failure.
	/// </summary>
	public Flowable EndOfSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp == Compound.nil))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchParamListFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListType)) != null){
				return MatchParamListArgs(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

			/// <summary>
			/// ParamList must hold exactly one element, which must itself be a Call form.
			/// </summary>
			public Flowable MatchParamListArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchInnerCallFunctor(exp.car,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
			}
	/// <summary>
	/// The inner Call's argument list is handed whole to BindAndEvalPair; a non-Call element yields
	/// the empty stream.
	/// </summary>
	public Flowable MatchInnerCallFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
		{
			return BindAndEvalPair(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
}



}
