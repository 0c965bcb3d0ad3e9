/*
 * Pattern-matching steps for an upgrade translator. Each Match method tests an s-expression
 * against a shape and returns either a frame of bindings (itself a Flowable) or
 * KStream.theEmptyStream for failure. A match that can give several frames continues through
 * flatmap or interleave, using a GenericInternalFunction or GenericPromise that carries a numeric
 * selector and the arguments for the next step. The Translate and Get methods look up Functor and
 * other variables in the environment and call rule functions stored there. They then adjoin a
 * matched frame to the environment and read bound variables such as X, Y, LastArg or NewFunctor
 * back out.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
    public partial class ApplicationEvaluator:ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only when the list is non-empty and its first element is an OptionalMarker form
		/// with no operands, so (OptionalMarker) matches but (OptionalMarker a) does not. Each
		/// frame from that match goes to internal function 7 with the remaining elements, env and
		/// globals. An empty list yields the empty stream.
		/// </summary>
		public  Flowable MatchOptionalArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals(exp,Compound.nil)){
				Flowable head = MatchOptionalMarker(exp.car,cframe,env,globals);
				ApplicationEvaluator this_ = this;
				int type = 7;
				object[] arguments = new object[]{exp.cdr,env,globals};
				return head.flatmap(new GenericInternalFunction(this_,type,arguments));
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Walks the list one element at a time, carrying the frame forward while each element
		/// match yields a single frame. When an element match yields several frames, the walk stops
		/// and each frame continues through internal function 6 with the rest of the list and the
		/// initial segment iseg. A failed element match passes the unconsumed rest to
		/// MatchEndOfList, which fails unless that rest is empty.
		/// </summary>
		public  Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable flow = null;
			Frame frame = cframe;
			while(!ReferenceEquals(exp,Compound.nil)){
				if(!ReferenceEquals((flow = MatchAnyElement2(exp.car,frame,env,globals)),KStream.theEmptyStream)){
					exp = exp.cdr;
					if(flow.isSingletonStream()){
						frame = (Frame) flow.getHead();
						continue;
					}
					else{
						return flow.flatmap(new GenericInternalFunction(this,6,
								new object[]{exp,iseg,env,globals}));
					}
				}
				else{
					return MatchEndOfList(exp,cframe,env,globals);
				}

			}
			// The list is exhausted here, so MatchEndOfList returns cframe, the frame that was
			// passed in.
			return MatchEndOfList(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts any element without adding a binding.
		/// </summary>
		public  Flowable MatchAnyElement2(Sexp exp, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
		/// <summary>
		/// Succeeds with the current frame only when nothing of the list remains.
		/// </summary>
		public  Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals){
			if(ReferenceEquals(exp,Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches a form whose functor is OptionalMarker and requires that it have no operands.
		/// </summary>
		public  Flowable MatchOptionalMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.OptionalMarker)),null)){
				return MatchNoOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public  Flowable MatchNoOperands(Compound exp, Frame cframe, Environment env, Globals globals){
			if(ReferenceEquals(exp,Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Resolves the member part of the current Functor. A dot form with exactly two operands,
		/// such as (DotMarker a b), binds X to a and Y to b and returns b. Any other functor, such
		/// as c, is bound whole to X and returned unchanged.
		/// </summary>
		public  Flowable GetDotMember(Environment env, Globals globals){
			Sexp body = env.lookupVariable(SymbolAtoms.Functor).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			if(!ReferenceEquals((matchresult = MatchDotExpression(body
							,frame,env,globals)),KStream.theEmptyStream)){
					// The matched frame is adjoined to env so that the bound variables can be
					// looked up by name.
					env = env.adjoin((Frame) matchresult.getHead());
					return env.lookupVariable(SymbolAtoms.YSymbol);

			}
			else if(!ReferenceEquals((matchresult = BindWholeExpression(body
							,PairFrame.nil,env,globals)),KStream.theEmptyStream)){
					env = env.adjoin((Frame) matchresult.getHead());
					return env.lookupVariable(SymbolAtoms.XSymbol);
			}
			else {
				throw new OutOfTheLanguageException(Constants.NoMatchingRule);
			}

		}
		/// <summary>
		/// Always succeeds and binds X to the whole expression; GetDotMember uses it as its
		/// fallback rule.
		/// </summary>
		public  Flowable BindWholeExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,expr));
			return cframe;
		}
		public  Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotMarker)),null)){
				return MatchDotOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public  Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals){
			// Requires exactly two operands, so a dot form with one or three operands fails this
			// rule.
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Translates an assignment to Functor. The functor's property reference is taken for Set
		/// access when TranslatingASet is not FALSE, and for Get access otherwise; it is then
		/// turned into a type symbol. If that type matches the function-type shape, the new value
		/// is fixed up against a by-reference last argument; if not, the value is coerced to the
		/// functor's own type.
		/// </summary>
		public  Flowable TranslateAssignment(Environment env, Globals globals){
			Flowable getTypeSymbol = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable));
			Flowable getPropertyRef = env.lookupVariable(SymbolAtoms.GetPropertyRef);
			Flowable functor = env.lookupVariable(SymbolAtoms.Functor);
			Flowable accessMode;
			if(!ReferenceEquals(env.lookupVariable(SymbolAtoms.TranslatingASet).getHead(),Globals.FALSE)){
				accessMode = Constants.SetAccessMode;
			}
			else {
				accessMode = Constants.GetAccessMode;
			}
			// Builds (Functor accessMode) and passes it to GetPropertyRef, then passes the result
			// to GetTypeSymbol in a one-element list; the head of that result is the type to
			// match.
			Sexp exp = getTypeSymbol.apply(getPropertyRef.apply(functor.crossCons(accessMode.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			if(!ReferenceEquals((matchresult = MatchFunctionType(exp
							,frame,env,globals)),KStream.theEmptyStream)){
				env = env.adjoin((Frame) matchresult.getHead());
				Flowable forceTypeVerifyingByref = env.lookupVariable(SymbolAtoms.ForceTypeVerifyingByref);
				Flowable lastArgType = MUtils.the_sexecuting(SymbolAtoms.TypeSymbol, env.lookupVariable(SymbolAtoms.LastArg));
				Flowable fixByrefParameter = env.lookupVariable(SymbolAtoms.FixByrefParameter);
				Flowable newValue = env.lookupVariable(SymbolAtoms.NewValue);
				Flowable lastArg = env.lookupVariable(SymbolAtoms.LastArg);
				Flowable notFromUser;
				// notFromUser is the inverse of FromUser: it is TRUE exactly when FromUser is
				// FALSE.
				if(!ReferenceEquals(env.lookupVariable(SymbolAtoms.FromUser).getHead(),Globals.FALSE)){
					notFromUser = Globals.FALSE;
				}
				else {
					notFromUser = Globals.TRUE;
				}
				// Applies ForceTypeVerifyingByref to the LastArg type and to
				// FixByrefParameter(NewValue, LastArg, notFromUser).
				return forceTypeVerifyingByref.apply(lastArgType.crossCons(fixByrefParameter.apply(newValue.crossCons(lastArg.crossCons(notFromUser.crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
			}
			else{
				// No rule bound anything, so the empty frame is adjoined, and ForceType is applied
				// to the type of Functor itself and to NewValue.
				matchresult = PairFrame.nil;
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(SymbolAtoms.ForceType).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil)),null,globals);
			}

		}
		public  Flowable MatchFunctionType(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.FunTypeMarker)),null)){
				return MatchFunctionTypeOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// MatchAnyParams accepts the first operand, and the match is kept only when FromUser,
		/// looked up with the new frame in scope, is FALSE. Frames that survive go to internal
		/// function 5 with the remaining operands. A form with no operands at all does not match.
		/// </summary>
		public  Flowable MatchFunctionTypeOperands(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals(exp,Compound.nil)){
				Flowable head = FilterNotFromUser(MatchAnyParams(exp.car,cframe,env,globals),env,globals);
				return head.flatmap(new GenericInternalFunction(this,5,
						new object[]{exp.cdr,env,globals}));
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a list of exactly one element, and that element must be a segment atom.
		/// </summary>
		public  Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals(exp,Compound.nil) && ReferenceEquals(exp.cdr,Compound.nil)){
				return MatchArgumentSegment(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchArgumentSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom){
				return MatchLastArgument(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchLastArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchLastArgumentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Args to a segment that runs from iseg to exp, then tries each suffix for a single
		/// by-reference element, moving the end of Args past every element it skips. For example,
		/// for (a b c) where only c is a Vb6ByrefParam, the suffixes (a b c) and (b c) fail, and
		/// (c) binds LastArg to c, leaving Args spanning a and b. A hit is interleaved with a
		/// promise for internal function 4, which receives startframe, the frame as it was before
		/// Args was bound.
		/// </summary>
		public  Flowable MatchLastArgumentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame startframe = cframe;
			Flowable flow = null;
			SegmentAtom args = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Args,args));
			while(!ReferenceEquals(exp,Compound.nil)){
				if(!ReferenceEquals((flow = MatchByrefLastArgument(exp,cframe,env,globals)),KStream.theEmptyStream)){
					return flow.interleave(new GenericPromise(this,4,
							new object[]{exp,iseg,startframe,env,globals}));
				}
				exp = exp.cdr;
				args.setEnd(exp);
			}
			// exp is nil at this point, so this call yields the empty stream.
			return MatchByrefLastArgument(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list whose element has type Vb6ByrefParam, and binds that
		/// element as LastArg.
		/// </summary>
		public  Flowable MatchByrefLastArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!ReferenceEquals(exp,Compound.nil) && ReferenceEquals(exp.cdr,Compound.nil)){
				if(AMHelper.isType(SymbolAtoms.Vb6ByrefParam,exp.car,env,globals)){
					cframe = cframe.addBinding(new Binding(SymbolAtoms.LastArg,exp.car));
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps matchresult only when EvaluateNotFromUser, run with matchresult adjoined, gives a
		/// value other than FALSE. An empty input or a FALSE answer gives the empty stream. An
		/// answer with several values is mapped through internal function 3 with matchresult.
		/// </summary>
		public  Flowable FilterNotFromUser(Flowable matchresult, Environment env, Globals globals){
			if(ReferenceEquals(matchresult,KStream.theEmptyStream)){
				return KStream.theEmptyStream;
			}
			Flowable ans = EvaluateNotFromUser(env.adjoin((Frame) matchresult),globals);
			if(ReferenceEquals(ans,KStream.theEmptyStream)){
				ans = KStream.theEmptyStream;
			}
			else if(ans.isSingletonStream()){
				if(!ReferenceEquals(ans,Globals.FALSE)){
					ans = matchresult;
				}
				else {
					ans = KStream.theEmptyStream;
				}
			}
			else {
				ans = ans.flatmap(new GenericInternalFunction(this,3,
						new object[]{matchresult}));
			}
			return ans;
		}
		public  Flowable EvaluateNotFromUser(Environment env, Globals globals){
			if(!ReferenceEquals(env.lookupVariable(SymbolAtoms.FromUser).getHead(),Globals.FALSE)){
				return Globals.FALSE;
			}
			else {
				return Globals.TRUE;
			}
		}
		/// <summary>
		/// Accepts any parameter list without adding a binding.
		/// </summary>
		public  Flowable MatchAnyParams(Sexp exp, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
		/// <summary>
		/// Looks up the type of Functor. When InterleavePromise matches that type, its first frame
		/// is adjoined and the default-property rule runs; otherwise nil is returned.
		/// </summary>
		public  Flowable TranslateDefaultPropertyCall(Environment env, Globals globals){
			Sexp exp = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil),null,globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			if(!ReferenceEquals((matchresult = InterleavePromise(exp
							,frame,env,globals)),KStream.theEmptyStream)){
				env = env.adjoin((Frame) matchresult.getHead());
				return ApplyDefaultProperty(env,globals);
			}
			else{
				return Compound.nil;
			}
		}
		/// <summary>
		/// Asks GetDefaultPropForCall for the default property of TypeSymbol, given Functor and
		/// whether Params is non-empty; hasParams is TRUE exactly when IsEmptySegment(Params)
		/// answers FALSE. If MatchNoDefaultProperty accepts the result, nil is returned. Otherwise
		/// the result is bound as NewFunctor and written into the Functor variable.
		/// </summary>
		public  Flowable ApplyDefaultProperty(Environment env, Globals globals){
			Flowable getDefaultProp = env.lookupVariable(SymbolAtoms.GetDefaultPropForCall);
			Flowable typeSymbol = env.lookupVariable(SymbolAtoms.TypeSymbol);
			Flowable functor = env.lookupVariable(SymbolAtoms.Functor);
			Flowable hasParams;
			if(!ReferenceEquals(env.lookupVariable(SymbolAtoms.IsEmptySegment).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil),null,globals).getHead(),Globals.FALSE)){
				hasParams = Globals.FALSE;
			}
			else {
				hasParams = Globals.TRUE;
			}
			Sexp exp = getDefaultProp.apply(typeSymbol.crossCons(functor.crossCons(hasParams.crossCons(Compound.nil))),null,globals).getHead();
			Flowable matchresult = null;
			if(!ReferenceEquals((matchresult = MatchNoDefaultProperty(exp
							,PairFrame.nil,env,globals)),KStream.theEmptyStream)){
				return Compound.nil;
			}
			else if(!ReferenceEquals((matchresult = BindNewFunctor(exp
							,PairFrame.nil,env,globals)),KStream.theEmptyStream)){
				env = env.adjoin((Frame) matchresult.getHead());
				return env.setVariable(SymbolAtoms.Functor,env.lookupVariable(SymbolAtoms.NewFunctor));
			}
			else {
				throw new OutOfTheLanguageException(Constants.NoMatchingRule);
			}
		}
		/// <summary>
		/// Always succeeds, binding NewFunctor to the expression.
		/// </summary>
		public  Flowable BindNewFunctor(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolAtoms.NewFunctor,expr));
			return cframe;
		}

	}
}
