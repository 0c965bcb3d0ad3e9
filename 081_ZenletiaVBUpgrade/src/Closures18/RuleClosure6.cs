/*
 * Rewrites an expression into a call form by matching its arguments against a fixed set of rule
 * shapes. One class stands for several closures, which closureid tells apart. apply binds the
 * closure's arguments into a Frame, adjoins that frame to the captured environment and runs the
 * body for that id. Ids 5 and 0 take a function name, and id 0 also takes a type segment; they
 * return a new closure of id 6 or 1, which then takes the expression and expands it by trying
 * &call, &dot, &id and &paramlist shapes in turn before falling back to ArrowRes. Multi-step
 * matches hand partial frames through flatmap to call, whose labels are continuation numbers
 * unrelated to closureid, and ids 2 to 4 are the closures handed to MapSegment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures18 {
    /// <summary>
    /// A serializable closure atom whose rule set is picked by closureid inside apply and whose
    /// multi-step matches continue in call. Both read the inherited env.
    /// </summary>
    [Serializable]
    public class RuleClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the rule set in apply. Ids 0 and 5 take a function name, ids 1 and 6 take the
		/// expression to expand, and ids 2 to 4 pass a pair of values to ForceType. A value outside
		/// 0 to 6 matches no case of the switch.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The id is fixed at construction and the environment goes to the base closure. globals is
		/// not stored; apply and every rule body receive globals per call instead.
		/// </summary>
		public RuleClosure6 (int cid, Environment env, Globals globals) : base (env) {
			closureid=cid;
		}

		/// <summary>
		/// Each matcher returns either a Frame of bindings or KStream.theEmptyStream. On a match,
		/// the frame from getHead is adjoined to the captured env and the body runs in that
		/// extended environment. exp decides what a failed match returns, and for id 0 it also
		/// decides whether the result is built directly or through flatmap.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
					  Flowable __internal_result = null;

				Flowable gk___temp171 = null;

            switch(closureid){
			// Id 6 comes from id 5, so NewFunName is already in env. This case binds the single
			// argument as Expression and expands it with ExpandRuleBody.
			case 6:
				gk___temp171 = MatchHeadTerm(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ExpandRule(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			// Ids 4, 3 and 2 behave the same way. Exactly two arguments are bound as X and Y, and
			// ForceType is applied to the list (Y X), so arguments (p t) give ForceType(t p). Id 4
			// is created by the bare &paramlist rule of ExpandAlternative, id 3 by its &call with
			// TRUE rule, and id 2 by its plain &call rule.
			case 4:
				gk___temp171 = BuildPairFrame(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ApplyPairGroup(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			case 3:
				gk___temp171 = BuildTwoBindings(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ApplyTwoBindings(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			case 2:
				gk___temp171 = BuildPairBindings(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ApplyPairBindings(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			// Id 1 comes from id 0, so NewFunName and ParamTypes are already in env. This case
			// binds one argument as Expression and expands it with ExpandAlternative, which maps
			// the call arguments through MapSegment.
			case 1:
				gk___temp171 = BindTermAndAtom(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ExpandWithTerm(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			// Id 5 binds one argument as NewFunName and returns an id 6 closure that captures it.
			// The name and the expression therefore arrive in two separate applications.
			case 5:
				gk___temp171 = MatchSingleTerm(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					__internal_result = ContinueSingleTerm(env.adjoin((Frame)gk___temp171.getHead()), globals);
				}
			break;
			// Id 0 expects a name followed by exactly one SegmentAtom holding types;
			// BindPrefixTerm performs both checks.
			case 0:
				gk___temp171 = BindPrefixTerm(args, env, globals);
				if(gk___temp171 != KStream.theEmptyStream){
					// For any exp other than CallXOperator, the id 1 closure is returned directly.
					// For CallXOperator, the result comes from flatmap over the match stream
					// through continuation label 3, which builds the same id 1 closure; a failed
					// match with CallXOperator likewise gives a stream, the empty one.
					if(exp != MappingSymbols.CallXOperator){
						__internal_result = EvaluateFirstGroup(env.adjoin((Frame)gk___temp171.getHead()), globals);
					}else{
						Flowable fg = gk___temp171;
						RuleClosure6 fh = (this);
						int closureId = 3;
						// stateV carries only globals, because label 3 takes its environment from
						// this closure rather than from state.
						object [] stateV = new object[]{globals};
						__internal_result = fg.flatmap(new  GenericInternalFunction(
                                     fh
                                     , closureId
                                     , stateV
                                     ));
					}
				}
			break;}

			// In the end do something depending on the result
			if(gk___temp171 == KStream.theEmptyStream){
				if(exp == MappingSymbols.CallXOperator){
					__internal_result = KStream.theEmptyStream;
				}else{
					if(exp is SymbolAtom){
						__internal_result = exp;
					}else{
						throw new OutOfTheLanguageException(exp);
					}
				}			
			}
			return __internal_result;        
		}

        /// <summary>
        /// A copy keeps the id but captures the supplied environment. Passing null for globals has
        /// no effect, since the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {	            
            return new RuleClosure6(closureid, env,null);
        }

		/// <summary>
		/// Continuation label 0 of the plain &amp;call rule in ExpandAlternative. cframe already
		/// holds A and B, bound from the &amp;dot pair.
		/// </summary>
		public  Flowable MatchSingleTermRule(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Continuation 0: after the &dot pair is matched, exactly one argument must remain, and it
		// must be a &paramlist. A third argument makes this fail, which leaves that form to the
		// &call with TRUE rule.
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			// The &paramlist check runs on the same frame, so Params is added beside A and B.
			return MatchFunctorSeventeenth((Sexp)exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Binds the two &amp;dot arguments as A and B. Length() must be exactly 2, so (&amp;dot a)
		/// and (&amp;dot a b c) both fail; every pair binder in this class uses the same check.
		/// </summary>
		public  Flowable BindPairFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp is not the expected functor form,
		/// here &amp;dot, and the match fails. Otherwise the cdr of the form, its argument list,
		/// goes to the binder. Every MatchFunctor method follows this shape, each with its own
		/// functor and binder.
		/// </summary>
		public  Flowable MatchFunctorEighteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindPairFirst(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;paramlist arguments are taken whole as one segment; the list is passed both as
		/// the start and as iseg.
		/// </summary>
		public  Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTerm(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The &amp;paramlist check reached from continuation label 0.
		/// </summary>
		public  Flowable MatchFunctorSeventeenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return MatchSegmentValue(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Binds Params to a SegmentAtom over the &amp;paramlist arguments, ending at nil. It
		/// cannot fail, so any number of parameters is accepted.
		/// </summary>
		public  Flowable BindSegmentTerm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		/// <summary>
		/// Starts the plain &amp;call rule of ExpandAlternative. The first argument must be a
		/// &amp;dot pair, and each frame it yields goes to continuation label 0, together with the
		/// remaining arguments, env and globals in state. A &amp;call with no arguments fails here.
		/// </summary>
		public  Flowable FlatMapZero(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorEighteenth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 0;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Entry of the first ExpandAlternative rule, matched against the whole bound Expression.
		/// </summary>
		public  Flowable MatchFunctorSixteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
		if (exp != null) {
			return FlatMapZero(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Body of id 2. ForceType receives the bound values in reverse order, Y before X;
		/// ApplyTwoBindings and ApplyPairGroup compute the same call for ids 3 and 4.
		/// </summary>
		public  Flowable ApplyPairBindings(Environment env, Globals globals) {
		return env.lookupVariable(MappingSymbols.ForceType).apply((env.lookupVariable(MappingSymbols.SymbolY).crossCons(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Matcher of id 2. It starts from an empty PairFrame, so only X and Y are bound, and it
		/// fails unless there are exactly two arguments.
		/// </summary>
		public  Flowable BuildPairBindings(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Continuation label 2 of the &amp;call with TRUE rule in ExpandAlternative. With A and B
		/// already in cframe, the next argument must be a &amp;paramlist. Its frames pass to label
		/// 1 along with the arguments still left.
		/// </summary>
		public  Flowable FlatMapFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorFourteenth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 1;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Continuation label 1. It succeeds only when exactly one argument remains and that
		/// argument is equalp to Globals.TRUE, returning the frame unchanged. (&amp;call (&amp;dot
		/// a b) (&amp;paramlist x)), with nothing after the &amp;paramlist, fails at this step.
		/// </summary>
		public  Flowable KeepIfNotTrueTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE)){
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;paramlist check inside the &amp;call with TRUE rule; MatchSegmentExpr binds
		/// Params.
		/// </summary>
		public  Flowable MatchFunctorFourteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return MatchSegmentExpr(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable MatchSegmentExpr(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params the same way as BindSegmentTerm.
		/// </summary>
		public  Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		/// <summary>
		/// Starts the &amp;call with TRUE rule of ExpandAlternative. The first argument must be a
		/// &amp;dot pair, and continuation label 2 handles the rest.
		/// </summary>
		public  Flowable MatchTailChain(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorFifteenth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 2;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;dot check for the &amp;call with TRUE rule; BindPairThird binds A and B.
		/// </summary>
		public  Flowable MatchFunctorFifteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindPairThird(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Exactly two &amp;dot arguments, bound as A and B.
		/// </summary>
		public  Flowable BindPairThird(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Matcher of id 3, with the same effect as the matchers of ids 2 and 4.
		/// </summary>
		public  Flowable BuildTwoBindings(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable ApplyTwoBindings(Environment env, Globals globals) {
		return env.lookupVariable(MappingSymbols.ForceType).apply((env.lookupVariable(MappingSymbols.SymbolY).crossCons(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry of the &amp;call with TRUE rule in ExpandAlternative. It is tried only after the
		/// plain &amp;call rule, which rejects a third argument.
		/// </summary>
		public  Flowable MatchFunctorThirteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
		if (exp != null) {
			return MatchTailChain(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;dot rule of ExpandAlternative. It binds X and Y, whereas the &amp;call rules
		/// bind A and B.
		/// </summary>
		public  Flowable MatchFunctorTwelfth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindPairSecond(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;id rule. It needs exactly one argument, which is bound as X.
		/// </summary>
		public  Flowable MatchFunctorEleventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId);
		if (exp != null) {
			return BindFirstOnly(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable MatchChainedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Exactly two &amp;dot arguments, bound as X and Y.
		/// </summary>
		public  Flowable BindPairSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Only the one-argument form binds X; (&amp;id) and (&amp;id a b) both fail.
		/// </summary>
		public  Flowable BindFirstOnly(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// The segment is bound to S rather than Params, and the bare &paramlist rules read it
		// under that name.
		return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		public  Flowable ApplyPairGroup(Environment env, Globals globals) {
		return env.lookupVariable(MappingSymbols.ForceType).apply((env.lookupVariable(MappingSymbols.SymbolY).crossCons(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Matcher of id 4, also requiring exactly two arguments.
		/// </summary>
		public  Flowable BuildPairFrame(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The bare &amp;paramlist rule of ExpandAlternative; MatchChainedTail binds its arguments
		/// as S.
		/// </summary>
		public  Flowable MatchFunctorTenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return MatchChainedTail(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Matcher of id 0. The first argument becomes NewFunName, and exactly one more argument
		/// must follow, which ExpandSegmentAtom requires to be a SegmentAtom. For example, (f seg)
		/// matches; (f), (f seg extra) and (f x), where x is not a segment, each yield the empty
		/// stream.
		/// </summary>
		public  Flowable BindPrefixTerm(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp != Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable)(exp.car)));
			exp=exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			return ExpandSegmentAtom((Sexp)exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Unwraps the SegmentAtom to its Compound with segmentValue() before binding. Any other
		/// kind of argument is rejected.
		/// </summary>
		public  Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(exp is SegmentAtom){
			return ExpandSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentValue(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ParamTypes to a new SegmentAtom over the unwrapped list. Every AdjustSegSize call
		/// in ExpandAlternative reads this binding.
		/// </summary>
		public  Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.ParamTypes, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		/// <summary>
		/// Returns an id 1 closure over the given env, which holds NewFunName and ParamTypes from
		/// the id 0 frame. It is used both by apply directly and by continuation label 3.
		/// </summary>
		public  Flowable EvaluateFirstGroup(Environment env, Globals globals) {
		return new RuleClosure6(1, env, globals);
		}

		/// <summary>
		/// Matcher of id 1. It accepts one argument only and binds it as Expression.
		/// </summary>
		public  Flowable BindTermAndAtom(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable)(exp.car)));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable ExpandWithTerm(Environment env, Globals globals) {
		return ExpandAlternative(env, globals);
		}

		/// <summary>
		/// Tries five patterns on Expression in a fixed order and returns the rewrite of the first
		/// that matches. The order matters: the plain &amp;call rule must reject a trailing TRUE
		/// before the &amp;call with TRUE rule can take the form. Each rule adjoins its own frame
		/// over env, so both the rule's bindings and the outer NewFunName and ParamTypes can be
		/// looked up.
		/// </summary>
		public  Flowable ExpandAlternative(Environment env, Globals globals) {
		// getHead gives the value bound to Expression. Every rule then starts from an empty frame.
		Sexp expression = env.lookupVariable(MappingSymbols.Expression).getHead();
		Frame cframe=PairFrame.nil;
		Flowable bindings = MatchFunctorSixteenth(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			// Rewrites (&call (&dot A B) (&paramlist ...)) as a Funcall. Its first argument is
			// Dot(ArrowRes(A), Id(NewFunName)), and its remaining arguments come from MapSegment
			// called with closure id 2, Params, and ParamTypes resized by AdjustSegSize to
			// SegmentLength(Params) with the AmpVariant() value.
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.MapSegment).apply(
					new RuleClosure6(2, env, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(
						env.lookupVariable(MappingSymbols.AdjustSegSize).apply(
							env.lookupVariable(MappingSymbols.ParamTypes).crossCons(env.lookupVariable(MappingSymbols.SegmentLength).apply(env.lookupVariable(MappingSymbols.Params).crossCons((Flowable)(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(MappingSymbols.AmpVariant).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)(Compound.nil)))),
							null, globals).crossCons((Flowable)(Compound.nil)))),
					null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		bindings = MatchFunctorThirteenth(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			// Does the same rewrite for the &call with TRUE form, but headed by CallKeyword and
			// mapping with closure id 3. The TRUE argument itself is not carried into the output.
			return env.lookupVariable(MappingSymbols.CallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.MapSegment).apply(
					new RuleClosure6(3, env, globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(
						env.lookupVariable(MappingSymbols.AdjustSegSize).apply(
							env.lookupVariable(MappingSymbols.ParamTypes).crossCons(env.lookupVariable(MappingSymbols.SegmentLength).apply(env.lookupVariable(MappingSymbols.Params).crossCons((Flowable)(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(MappingSymbols.AmpVariant).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)(Compound.nil)))),
							null, globals).crossCons((Flowable)(Compound.nil)))),
					null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		// (&dot X Y) becomes a Funcall whose only argument is Dot(ArrowRes(X), Id(NewFunName)).
		bindings = MatchFunctorTwelfth(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons((Flowable)(Compound.nil)),
				null, globals);
		}
		// (&id X) becomes a Funcall of Id(NewFunName) with no further arguments.
		bindings = MatchFunctorEleventh(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals)
				.crossCons((Flowable)(Compound.nil)),
				null, globals);
		}
		// A bare &paramlist has no receiver, so the mapped arguments, bound to S, follow
		// NewFunName directly.
		bindings = MatchFunctorTenth(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			// Maps the S segment with closure id 4. SegmentLength(S) sizes ParamTypes, in the same
			// way the &call rules size it with Params.
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.MapSegment).apply(
					new RuleClosure6(4, env, globals).crossCons(env.lookupVariable(MappingSymbols.SymbolS).crossCons(
						env.lookupVariable(MappingSymbols.AdjustSegSize).apply(
							env.lookupVariable(MappingSymbols.ParamTypes).crossCons(env.lookupVariable(MappingSymbols.SegmentLength).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons((Flowable)(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(MappingSymbols.AmpVariant).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)(Compound.nil)))),
							null, globals).crossCons((Flowable)(Compound.nil)))),
					null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		// No rule matched. An empty frame is adjoined, and the whole Expression goes to ArrowRes
		// together with the WithoutMapArrow() value.
		bindings = PairFrame.nil;
		env = env.adjoin((Frame)bindings.getHead());
		return env.lookupVariable(MappingSymbols.ArrowRes).apply(
			env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)(Compound.nil))),
			null, globals);
		}

		/// <summary>
		/// Starts the plain &amp;call rule of ExpandRuleBody. The first argument must be a &amp;dot
		/// pair, and continuation label 4 then checks that a single &amp;paramlist follows.
		/// </summary>
		public  Flowable FlatMapSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorNinth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 4;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Continuation label 4. Exactly one argument must remain and it must be a &amp;paramlist,
		/// so a trailing TRUE leaves the form to the later &amp;call with TRUE rule.
		/// </summary>
		public  Flowable MatchSingleOrSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			return MatchFunctorEighth((Sexp)exp.car, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;paramlist check for the plain &amp;call rule of ExpandRuleBody.
		/// </summary>
		public  Flowable MatchFunctorEighth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return MatchSegmentHead(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentHead(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to the &amp;paramlist arguments as a segment. It never fails.
		/// </summary>
		public  Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		/// <summary>
		/// The &amp;dot check that binds A and B for the plain &amp;call rule.
		/// </summary>
		public  Flowable MatchFunctorNinth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindPairHead(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Exactly two &amp;dot arguments, bound as A and B.
		/// </summary>
		public  Flowable BindPairHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Body of id 6.
		/// </summary>
		public  Flowable ExpandRule(Environment env, Globals globals) {
		return ExpandRuleBody(env, globals);
		}

		/// <summary>
		/// Uses the same rule order and fallback as ExpandAlternative. The difference is that
		/// argument lists go through ForceArgTypes, with the receiver pair rebuilt, instead of
		/// through MapSegment with ParamTypes. Id 6 is reached from id 5, whose frame binds only
		/// NewFunName.
		/// </summary>
		public  Flowable ExpandRuleBody(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(MappingSymbols.Expression).getHead();
		Frame cframe=PairFrame.nil;
		// Each rule here starts from the empty cframe, so bindings from an earlier rule that
		// failed do not carry over.
		Flowable bindings = MatchFunctorSeventh(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			// Rewrites (&call (&dot A B) (&paramlist ...)) as Funcall(Dot(ArrowRes(A),
			// Id(NewFunName)), ...). The remaining arguments are the list that ForceArgTypes
			// returns for AmpDot(A B) and Params.
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(
					env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons((Flowable)(Compound.nil))), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.Params).crossCons((Flowable)(Compound.nil))),
					null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		// For the &call with TRUE form, CallKeyword replaces FuncallKeyword; the argument part is
		// built the same way.
		bindings = MatchFunctorFourth(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.CallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(
					env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons((Flowable)(Compound.nil))), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.Params).crossCons((Flowable)(Compound.nil))),
					null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		// (&dot X Y) becomes a Funcall of Dot(ArrowRes(X), Id(NewFunName)) alone.
		bindings = MatchFunctorThird(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.DotKeyword).apply(
					env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable)(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))),
					null, globals)
				.crossCons((Flowable)(Compound.nil)),
				null, globals);
		}
		// (&id X) becomes a Funcall of Id(NewFunName) alone.
		bindings = MatchFunctorSecond(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals)
				.crossCons((Flowable)(Compound.nil)),
				null, globals);
		}
		// A bare &paramlist passes its segment S through ArrowRes, unchanged by any type forcing.
		bindings = MatchFunctorFirst(expression, cframe, env, globals);
		if (bindings != KStream.theEmptyStream) {
			env = env.adjoin((Frame)bindings.getHead());
			return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(
				env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons((Flowable)(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons((Flowable)(Compound.nil)), null, globals).crossAppend((Flowable)(Compound.nil))),
				null, globals);
		}
		// Same fallback as ExpandAlternative: the unmatched Expression goes to ArrowRes together
		// with the WithoutMapArrow() value.
		bindings = PairFrame.nil;
		env = env.adjoin((Frame)bindings.getHead());
		return env.lookupVariable(MappingSymbols.ArrowRes).apply(
			env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)(Compound.nil))),
			null, globals);
		}

		/// <summary>
		/// Entry of the plain &amp;call rule in ExpandRuleBody.
		/// </summary>
		public  Flowable MatchFunctorSeventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
		if (exp != null) {
			return FlatMapSegmentChain(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Continuation label 5. It succeeds only when exactly one argument remains and it is
		/// equalp to Globals.TRUE, returning the frame unchanged.
		/// </summary>
		public  Flowable KeepIfNotTrue(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE)){
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Continuation label 6. After the &amp;dot pair, the next argument must be a
		/// &amp;paramlist, and its frames pass to label 5 with the arguments left after it. An
		/// argument list that ends right after the &amp;dot fails here.
		/// </summary>
		public  Flowable FlatMapSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorFifth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 5;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;paramlist check for the &amp;call with TRUE rule of ExpandRuleBody.
		/// </summary>
		public  Flowable MatchFunctorFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return BindSegmentTerms(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		public  Flowable BindSegmentTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentAll(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to the &amp;paramlist arguments as a segment. It never fails.
		/// </summary>
		public  Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		/// <summary>
		/// The &amp;dot check that binds A and B for the &amp;call with TRUE rule.
		/// </summary>
		public  Flowable MatchFunctorSixth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindPairTerms(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Exactly two &amp;dot arguments, bound as A and B.
		/// </summary>
		public  Flowable BindPairTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Entry of the &amp;call with TRUE rule in ExpandRuleBody. FlatMapSequence chains
		/// continuation labels 6 and 5.
		/// </summary>
		public  Flowable MatchFunctorFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
		if (exp != null) {
			return FlatMapSequence(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The first argument must be a &amp;dot pair, and its frames pass to label 6 with the
		/// remaining arguments.
		/// </summary>
		public  Flowable FlatMapSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil){
			Flowable array = MatchFunctorSixth((Sexp)exp.car, cframe, env, globals);
			RuleClosure6 closure = this;
			int closureId = 6;
			object [] exp_env_globalsV = new object[]{exp.cdr, env, globals};

			return array.flatmap(new GenericInternalFunction(
                                     closure
                                     , closureId
                                     , exp_env_globalsV
                                     ));
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;dot rule of ExpandRuleBody, binding X and Y.
		/// </summary>
		public  Flowable MatchFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
		if (exp != null) {
			return BindTwoTerms(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Exactly two &amp;dot arguments, bound as X and Y.
		/// </summary>
		public  Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)(exp.car)));
			exp=exp.cdr;
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// The &amp;id rule of ExpandRuleBody.
		/// </summary>
		public  Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId);
		if (exp != null) {
			return BindSingleTerm(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Only the one-argument form binds X.
		/// </summary>
		public  Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)(exp.car)));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Binds S, which the bare &amp;paramlist rule of ExpandRuleBody reads. It never fails.
		/// </summary>
		public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
		}

		public  Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The bare &amp;paramlist rule of ExpandRuleBody.
		/// </summary>
		public  Flowable MatchFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
		if (exp != null) {
			return MatchSegmentRest(((Compound)(exp)).cdr, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Matcher of id 6. It accepts one argument only and binds it as Expression.
		/// </summary>
		public  Flowable MatchHeadTerm(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable)(exp.car)));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Matcher of id 5. It accepts one argument only and binds it as NewFunName.
		/// </summary>
		public  Flowable MatchSingleTerm(Compound exp, Environment env, Globals globals) {
		Frame cframe=PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil){
			cframe=cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable)(exp.car)));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
		}

		/// <summary>
		/// Returns an id 6 closure over env, so the NewFunName just bound is visible when id 6
		/// expands.
		/// </summary>
		public  Flowable ContinueSingleTerm(Environment env, Globals globals) {
		return new RuleClosure6(6, env, globals);
		}

		/// <summary>
		/// Runs the continuation steps that GenericInternalFunction triggers during flatmap. label
		/// picks the step, and arg is the frame from the previous step. state holds the remaining
		/// arguments, env and globals, except for label 3, whose state is globals alone. Labels 0
		/// to 2 serve the &amp;call rules of ExpandAlternative, labels 4 to 6 those of
		/// ExpandRuleBody, and label 3 serves id 0 in apply.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg) {
					  Flowable __internal_result = null;
            switch(label){
			case 6:
				 __internal_result = FlatMapSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 5:
				 __internal_result = KeepIfNotTrue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 4:
				 __internal_result = MatchSingleOrSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 3:
				// Label 3 adjoins the frame to this closure's own env rather than to an
				// environment taken from state. It stores the result in the static
				// InternalFunction.addjoinresult and then reads it back; that field is shared by
				// every caller.
				InternalFunction.addjoinresult  = env.adjoin((Frame)arg.getHead());
				__internal_result = EvaluateFirstGroup(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
			case 2:
				 __internal_result = FlatMapFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 1:
				 __internal_result = KeepIfNotTrueTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 0:
				 __internal_result = MatchSingleTermRule((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;}
			return __internal_result;        
		}
	}
}
