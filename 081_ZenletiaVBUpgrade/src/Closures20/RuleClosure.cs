/*
 * Implements four rewrite rules as one closure type in the Kablok s-expression runtime, with
 * closureid choosing the rule. Each rule first pattern-matches its argument list into a Frame of
 * bindings, then evaluates a body in env extended with that frame. A successful match returns the
 * Frame itself as a Flowable, and KStream.theEmptyStream means no match. The matching helpers pass
 * the growing frame from one to the next. Where a match can yield several frames, interleave and
 * flatmap defer the remaining work through GenericPromise and GenericInternalFunction, which call
 * back into call() by integer label. Rule 1 maps rule 2 over the arguments of an application, so
 * the rules invoke one another through new RuleClosure instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures20{
[Serializable]
public class RuleClosure:ClosureAtom{
/// <summary>
/// Selects the rule body in apply, from 0 to 3; getcopy carries it over to copies.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only the id and the captured environment are kept.
/// </summary>
public RuleClosure(int cid, Environment env, Globals globals):base(env){
	this.closureid = cid;
}

		/// <summary>
		/// Matches args with the rule's binder and, on success, evaluates the body in env adjoined
		/// with the first matching frame. When exp is Callxoperator, rules 3 and 1 instead flatmap
		/// over every matching frame through call labels 5 and 1, so all solutions are produced.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable resargs = null;
			if(closureid == 2){
				resargs = BindSingleHead(args, env, globals);
				if(resargs != KStream.theEmptyStream){
 					result = SolveEnvironmentList(env.adjoin((Frame)resargs.getHead()), globals);
				}
			}
			else if(closureid == 3){
				resargs = BindFirstArgument(args, env, globals);
				if(resargs != KStream.theEmptyStream){
					if(exp != UpgradeSymbols.Callxoperator)
						result = EvalConditional(env.adjoin((Frame)resargs.getHead()), globals);
					else 
						result = resargs.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
				}
			}
			else if(closureid == 1){
				resargs = CollectFirstFrame(args, env, globals);
				if(resargs != KStream.theEmptyStream){
					if(exp != UpgradeSymbols.Callxoperator)
						result = DefineSolvedList(env.adjoin((Frame)resargs.getHead()), globals);
					else 
						result = resargs.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
				}
			}
			else if(closureid == 0){
				resargs = BindHeadArg(args, env, globals);
				if(resargs != KStream.theEmptyStream){
					result = DefineOptimizedResult(env.adjoin((Frame)resargs.getHead()), globals);
				}
			}
			// No match: under Callxoperator the result is the empty stream of solutions. Otherwise
			// a symbol operator is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if(resargs == KStream.theEmptyStream){
				if(exp == UpgradeSymbols.Callxoperator){
					result = KStream.theEmptyStream;
				}else{
					if(exp is SymbolAtom){
						result = exp;
					}else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment; the constructor ignores globals, so null
		/// is passed.
		/// </summary>
		override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation entry point for the promises and internal functions created in this class.
		/// label picks the step, and state holds the values captured at creation in the order they
		/// were packed. arg is the current frame for labels 0 and 2, a stream whose head is the
		/// frame for labels 1 and 5, and unused for labels 3 and 4.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg){ 
			Flowable result = null;
			switch (label) {
					case 5:
						// addjoinresult is a static field on InternalFunction, so it is shared by
						// every closure; it is read back immediately here.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result=EvalConditional(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 4:
						// Tries the AmpFunType shape and lazily the AmpTypeDot shape (label 3),
						// continuing the three-way alternation started in SolveWithPromise.
						result=SolveFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
									(Forzable)new GenericPromise(this, 3, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
						break;
					case 3:
						result=SolveSexp((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					case 2:
						result=BindExpressionArg((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 1:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result=DefineSolvedList(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 0:
						result=BindCheckedArg((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
			return result;
		}
		/// <summary>
		/// Rule 3 matcher: binds X to the first argument, then classifies the rest. Example: (a)
		/// gives X=a with the predicate FALSE; (a b) gives X=a, CheckForcedToComInterop=b and the
		/// predicate TRUE; three or more arguments yield no frame.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			return InterleaveBranches(exp, cframe, env, globals);
		}
		public Flowable InterleaveBranches(Compound exp, Frame cframe, Environment env, Globals globals) {

			Flowable ansx;

			// No further arguments: putting FALSE in front of nil makes a one-element list, so the
			// predicate binds to FALSE.
			if (Compound.nil == exp) {return MatchSingleArgument ( (new Compound(Globals.FALSE, exp) ), cframe, env, globals);}
			ansx = (BindExpressionValue(exp.car, cframe, env, globals) );
			// The TRUE branch matches only when exactly one argument followed X. The FALSE branch
			// needs an empty rest, which is already ruled out here, so it contributes no frame.
			if (ansx != KStream.theEmptyStream) {return MatchSingleArgument(new Compound(Globals.TRUE, exp.cdr), ((Frame)ansx), env, globals)
								.interleave(
								(Forzable)MatchSingleArgument(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}else{
									return MatchSingleArgument ( (new Compound(Globals.FALSE, exp) ), cframe, env, globals);
				}
		}
		
		
		
		/// <summary>
		/// Always succeeds, so the empty-stream test in InterleaveBranches never takes its else
		/// branch.
		/// </summary>
		public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {

			cframe = cframe.addBinding(new Binding(UpgradeSymbols.CheckForcedToComInterop, exp));
						return cframe;
				
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, binding its element as the predicate flag.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {

			if (exp == Compound.nil || exp.cdr != Compound.nil) {return KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.CheckForcedToComInteropPredicate, exp.car));
						return cframe;
				
		}
		
		
		/// <summary>
		/// Rule 3 body: FALSE unless X has one of the recognised type shapes, otherwise the result
		/// of EvalBranch.
		/// </summary>
		public Flowable EvalConditional(Environment env, Globals globals) {

			return TestHeadSatisfiable(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : (Flowable)EvalBranch(env, globals); 
		}
		
		/// <summary>
		/// Returns TRUE if X matches AmpType with one argument, AmpFunType or AmpTypeDot; the
		/// bindings made while testing are discarded.
		/// </summary>
		public Flowable TestHeadSatisfiable(Environment env, Globals globals) {
					
			Sexp ansx = env.lookupVariable(UpgradeSymbols.X).getHead();
				Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = SolveWithPromise(ansx, cframe, env, globals) ) != KStream.theEmptyStream) {return Globals.TRUE;}
			result = PairFrame.nil;
			return (Flowable)Globals.FALSE ;
		}
		
		
		/// <summary>
		/// AmpType is tried first; the promise defers the other two shapes until the stream is
		/// forced.
		/// </summary>
		public Flowable SolveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {

			Frame initialFrame = cframe; 
				Flowable result = null;
			result = MatchDefaultFunctor(exp, cframe, env, globals); 
			return result
						.interleave(
						(Forzable)new GenericPromise(this, 4, new Object[]{exp, initialFrame, env, globals}));
			
		}
		
		public Flowable SolveSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {

			return MatchWfeFunctor(exp, cframe, env, globals);
		}
		public Flowable SolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {

			return MatchFunctorAlt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not an application of the given
		/// functor; otherwise its arguments are bound as one segment.
		/// </summary>
		public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {

			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot) ) != null) {return BindCdrSegment(((Compound)exp).cdr, cframe, env, globals);}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable BindCdrSegment(Compound exp, Frame cframe, Environment env, Globals globals) {

			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

			return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest2, new SegmentAtom(exp, Compound.nil)) ) );
		}
		
		
		
		/// <summary>
		/// Same as MatchWfeFunctor but for AmpFunType, binding the arguments to Rest1.
		/// </summary>
		public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {

			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType) ) != null) {
				return BindAltSegment(((Compound)exp).cdr, cframe, env, globals);}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindAltSegment(Compound exp, Frame cframe, Environment env, Globals globals) {

			return BindAltSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAltSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

			return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest1, new SegmentAtom(exp, Compound.nil)) ) );
		}
		
		
		
		public Flowable MatchDefaultFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {

			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType) ) != null) {return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);}
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Exactly one argument is required, and it is bound to Y.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {

			if (exp == Compound.nil || exp.cdr != Compound.nil) {return KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Y, exp.car));
						return cframe;
				
		}
		
		
		
		
		public Flowable BindExpressionArg(Sexp exp, Frame cframe, Environment env, Globals globals) {

			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp));
						return cframe;
				
		}
		
		/// <summary>
		/// Used by FlatmapSolve; the same one-argument AmpType match as MatchDefaultFunctor.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {

			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType) ) != null) {return BindSingleFunctorArg(((Compound)exp).cdr, cframe, env, globals);}
			return KStream.theEmptyStream;
		}
		
		
		public Flowable BindSingleFunctorArg(Compound exp, Frame cframe, Environment env, Globals globals) {

			if (exp == Compound.nil || exp.cdr != Compound.nil) {return KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Y, exp.car));
						return cframe;
				
		}
		
		
		/// <summary>
		/// Rule 3 branch: reduces X through ReduceTypeDots, requires the reduced form to be an
		/// AmpType application, and binds Type to the whole reduced form (label 2).
		/// </summary>
		public Flowable EvalBranch(Environment env, Globals globals) {

			Sexp pats = env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.X).crossCons(Compound.nil), null, globals).getHead();
				Flowable ansx;
			Frame cframe = PairFrame.nil;
			if ( (ansx = FlatmapSolve(pats, cframe, env, globals) ) != KStream.theEmptyStream) {env = env.adjoin((Frame)ansx.getHead());

				// Predicate FALSE (one argument given): the answer is only whether Type resolves
				// to a complete name accepted by ColorCompleteName. Predicate TRUE: that same
				// check must pass, and then IsForcedToComInterop of Type is compared by Equal with
				// the supplied value.
				return env.lookupVariable(UpgradeSymbols.CheckForcedToComInteropPredicate).getHead() == Globals.FALSE ? EvalAlternative(env, globals) : CheckTypeSatisfied(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : (Flowable)env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.IsForcedToComInterop, env.lookupVariable(UpgradeSymbols.Type)).crossCons(env.lookupVariable(UpgradeSymbols.CheckForcedToComInterop).crossCons(Compound.nil)), null, globals);}
				ansx = PairFrame.nil;
			return (Flowable)Globals.FALSE ;
		}
		
		
		/// <summary>
		/// Resolves Type through GetCompleteName on SymbolTableStar and tests the result with
		/// AMHelper.isType; EvalAlternative performs the same test.
		/// </summary>
		public Flowable CheckTypeSatisfied(Environment env, Globals globals) {

			Sexp expr = MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
				Flowable ansx;
			Frame cframe = PairFrame.nil;
			if ( (ansx = CheckIsType(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) {return Globals.TRUE;}
			ansx = PairFrame.nil;
			return (Flowable)Globals.FALSE ;
		}
		
		public Flowable CheckIsType(Sexp expr, Frame cframe, Environment env, Globals globals) {

			if (!(AMHelper.isType(UpgradeSymbols.ColorCompleteName, expr, env, globals))) {return KStream.theEmptyStream;}
			return cframe;
		}
		
		
		public Flowable EvalAlternative(Environment env, Globals globals) {

			Sexp expr = MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
				Flowable ansx;
			Frame cframe = PairFrame.nil;
			if ( (ansx = CheckIsTypeAlt(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) {return Globals.TRUE;}
			ansx = PairFrame.nil;
			return (Flowable)Globals.FALSE ;
		}
		
		public Flowable CheckIsTypeAlt(Sexp expr, Frame cframe, Environment env, Globals globals) {

			if (!(AMHelper.isType(UpgradeSymbols.ColorCompleteName, expr, env, globals))) {return KStream.theEmptyStream;}
			return cframe;
		}
		
		
		
		/// <summary>
		/// Each frame from the AmpType match is extended with Type bound to the whole expression,
		/// not to the extracted argument Y.
		/// </summary>
		public Flowable FlatmapSolve(Sexp exp, Frame cframe, Environment env, Globals globals) {

			
				Flowable result = null;
			result = MatchFunctorArgs(exp, cframe, env, globals); 
			return result
						.flatmap(
						(InternalFunction)new GenericInternalFunction(this, 2, new Object[]{exp, env, globals}));
			
		}
		
		
		/// <summary>
		/// Matches any well-formed application, binding its head to Functor and its argument list
		/// to Rest.
		/// </summary>
		public Flowable CheckWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {

			if ( (exp = WfeHelper.wfeCheckExpression(exp) ) != null) {return BindHeadAndRest((Compound)exp, cframe, env, globals);}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {

			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Functor, exp.car));
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

			return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)) ) );
		}
		
		
		/// <summary>
		/// Rule 1 matcher: requires exactly one argument, which must be an application; label 0
		/// then binds OriginalStructure to that whole argument.
		/// </summary>
		public Flowable CollectFirstFrame(Compound exp, Environment env, Globals globals) {

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil ||exp.cdr != Compound.nil)) {
				return FlatmapCheckedExpression(exp.car, cframe, env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FlatmapCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {

			
				Flowable result = null;
			result = CheckWfeExpression(exp, cframe, env, globals); 
			return result
						.flatmap(
						(InternalFunction)new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
			
		}
		
		
		public Flowable BindCheckedArg(Sexp exp, Frame cframe, Environment env, Globals globals) {

			cframe = cframe.addBinding(new Binding(UpgradeSymbols.OriginalStructure, exp));
						return cframe;
				
		}
		
		
		/// <summary>
		/// Rule 2 matcher: exactly one argument, bound to X; zero arguments, or two or more, give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Environment env, Globals globals) {

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Rule 2 body: hands X to the EvalDepthFirst closure found in the environment and returns
		/// its stream unchanged.
		/// </summary>
		public Flowable SolveEnvironmentList(Environment env, Globals globals) {

			return env.lookupVariable(UpgradeSymbols.EvalDepthFirst).apply(env.lookupVariable(UpgradeSymbols.X).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 matcher, the same shape as BindSingleHead.
		/// </summary>
		public Flowable BindHeadArg(Compound exp, Environment env, Globals globals) {

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Rule 0 body: evaluates X with Eval against the optimized environment, forces every
		/// solution into Result, and returns that binding.
		/// </summary>
		public Flowable DefineOptimizedResult(Environment env, Globals globals) {

			((Sexp)env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)) ).forceAllSolutions();
								return env.lookupVariable(UpgradeSymbols.Result);
		}
		
		/// <summary>
		/// Rule 1 body: NewRest is defined first because Result reads it. MapSegment applies a
		/// rule-2 closure over Rest, then Eval of Functor in the optimized environment is applied
		/// to the elements of NewRest. Both values are forced, so they are fully computed before
		/// Result is returned.
		/// </summary>
		public Flowable DefineSolvedList(Environment env, Globals globals) {

			((Sexp)env.defineVariable(UpgradeSymbols.NewRest, env.lookupVariable(UpgradeSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossCons(Compound.nil)), null, globals)) ).forceAllSolutions();	
			((Sexp)env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(UpgradeSymbols.NewRest).crossAppend(Compound.nil), null, globals)) ).forceAllSolutions();	
			return env.lookupVariable(UpgradeSymbols.Result);
		}
	}
}
