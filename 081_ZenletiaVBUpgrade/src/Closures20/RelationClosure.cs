/*
 * Implements four pattern-directed relations of the VB upgrade rules in one closure, choosing
 * among them by closureid. apply matches the argument list against a shape and builds a Frame
 * binding symbols such as TargetType, Expr, SourceTypeOpt or Expression. On success the relation's
 * body runs in the environment extended with that frame; on failure the call returns the empty
 * stream, returns the expression, or throws. Matching may yield a lazy stream of frames: segment
 * scans interleave a frame with a GenericPromise, and filter or body steps use
 * GenericInternalFunction, both of which re-enter through call with a numeric label and saved
 * state. The labels handled in call must stay in step with the numbers passed to those
 * constructors.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures20 {
	/// <summary>
	/// Closure whose behaviour is fixed by closureid at construction; the environment passed to the
	/// base constructor is the one call extends when deferred steps resume.
	/// </summary>
	[System.Serializable()]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the relation in apply: 3 is the guarded cast, 2 the plain force, 1 the force
		/// with an optional source type, 0 the functor expression that sets a type.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored, which is why getcopy can pass null.
		/// </summary>
		public RelationClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}


        #region "Inner functions"

		/// <summary>
		/// Matches exactly two arguments, binding the first as TargetType and the second as Expr,
		/// then ProcessMatches filters the frame. Example: (T e) binds TargetType=T and Expr=e; (),
		/// (T) and (T e f) all give the empty stream.
		/// </summary>
		public Flowable EvaluateSingleGoal(Compound exp, Environment env,Globals globals){
			Frame join = PairFrame.nil;
			bool end1834 = exp == Compound.nil;
			if(!end1834) {
				join = join.addBinding(new Binding(UpgradeSymbols.TargetType,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;} else {
				return KStream.theEmptyStream;
			}
			// True when nothing or more than one element remains after the first, so only a
			// one-element tail continues.
			end1834 = ((exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil)));
			if(!end1834) {
				return ProcessMatches(AddArgumentBinding(((Compound)exp).car,join,env,globals), env,globals);} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps the frame only where VbExpressionToDynamic applied to Expr is not FALSE. An empty
		/// result drops the frame, a singleton result is compared with FALSE directly, and a longer
		/// stream is flatmapped with label 5 so the frame is emitted once for each non-FALSE
		/// answer.
		/// </summary>
		public Flowable ProcessMatches(Flowable matchresult,Environment env,Globals globals){

			bool end1839 = (matchresult != KStream.theEmptyStream);
			if(!end1839) {
				return KStream.theEmptyStream;
			}
			Flowable result1839 = null;
			// The frame is adjoined to the caller's env so the helper can look up Expr.
			result1839 = InvokeWithEmptyList(env.adjoin((Frame)(object)matchresult), globals);
			end1839 = (result1839 != KStream.theEmptyStream);
			if(!end1839) {
				result1839 = KStream.theEmptyStream;
			} else {
				end1839 = !result1839.isSingletonStream();
				if(!end1839) {
					end1839 = (result1839 !=  Globals.FALSE);
					if(!end1839) {
						result1839 = KStream.theEmptyStream;
					} else {
						result1839 = matchresult;
					}
				} else result1839 = result1839.flatmap(new GenericInternalFunction(this, 5, matchresult));
			}
			return result1839;
		}

		/// <summary>
		/// Calls VbExpressionToDynamic with a one-element list holding Expr; env must already
		/// contain the match frame.
		/// </summary>
		public Flowable InvokeWithEmptyList(Environment env,Globals globals){
			return env.lookupVariable(UpgradeSymbols.VbExpressionToDynamic).apply(
				env.lookupVariable(UpgradeSymbols.Expr).crossCons(
					Compound.nil) ,
				null,
				 globals);
		}

		/// <summary>
		/// Returning the extended frame itself makes it a single-solution result.
		/// </summary>
		public Flowable AddArgumentBinding(Sexp exp,Frame cframe,Environment env,Globals globals){
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable)(object)exp));
			return cframe;}

		/// <summary>
		/// Body of relation 3: computes ForceType(TargetType, Expr) and ToRes(TargetType) and
		/// passes both to KeywordCast; every symbol is looked up in env, so the match frame must be
		/// adjoined first.
		/// </summary>
		public Flowable ProcessMatchGoal(Environment env,Globals globals){
			return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(
				env.lookupVariable(UpgradeSymbols.ForceType).apply(
					env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
						env.lookupVariable(UpgradeSymbols.Expr).crossCons(
							Compound.nil)) ,
					null,
				 	 globals).crossCons(
				env.lookupVariable(UpgradeSymbols.ToRes).apply(
					env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
						Compound.nil) ,
					null,
				 	 globals).crossCons(
					Compound.nil)) ,
				null,
				 globals);
		}

		/// <summary>
		/// Relation 2 accepts exactly two arguments, binding TargetType then Expr; any other length
		/// gives the empty stream, and there is no guard step.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals){
			Frame join = PairFrame.nil;
			if(exp.Length() == 2) {
				join = join.addBinding(new Binding(UpgradeSymbols.TargetType,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				join = join.addBinding(new Binding(UpgradeSymbols.Expr,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return join;
				} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of relation 2: ForceType applied to TargetType and Expr.
		/// </summary>
		public Flowable ApplyBinaryGoal(Environment env,Globals globals){
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(
				env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
					env.lookupVariable(UpgradeSymbols.Expr).crossCons(
						Compound.nil)) ,
				null,
				 globals);
		}

		/// <summary>
		/// Binds the first argument as TargetType and hands the rest to the segment scan; an empty
		/// list fails at once.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals){
			Frame join = PairFrame.nil;
			if(exp != Compound.nil) {
				join = join.addBinding(new Binding(UpgradeSymbols.TargetType,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				} else {
				return KStream.theEmptyStream;
			}
			// The rest is passed twice: as the scan position and as the fixed start of the
			// segment.
			return ProcessSegmentArguments(exp, exp, join, env, globals);
		}

		/// <summary>
		/// Splits the remaining arguments into a segment bound as SourceTypeOpt, running from iseg
		/// up to exp, and a final Expr. Each step tries exp as the last element; otherwise the
		/// segment end moves one cell right. Example: (a b c) fails at (a b c) and (b c), then at
		/// (c) binds Expr=c with the segment holding a b. (a) gives an empty segment and Expr=a; an
		/// empty rest never matches.
		/// </summary>
		public Flowable ProcessSegmentArguments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			// localjoin keeps the frame without SourceTypeOpt so a resumed scan can bind a fresh
			// segment.
			Frame localjoin = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceTypeOpt, seg));
			while(exp != Compound.nil){
				if( (result = BindLastArgument(exp , cframe, env, globals)) != KStream.theEmptyStream ){
					// The label 3 promise resumes past exp; because only a one-element tail can
					// match, that continuation starts at nil and yields no further frames.
					return result.interleave(new GenericPromise(this, 3, exp, iseg, localjoin, env, globals));
				}
				exp = ((Compound)exp).cdr;
				// Moves the end of the segment object created above past the element just skipped.
				seg.setEnd(exp);
			
			}
			return BindLastArgument(exp, cframe, env, globals);
		}



		/// <summary>
		/// Succeeds only when exp has exactly one element, binding it as Expr.
		/// </summary>
		public Flowable BindLastArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			bool end1817 = (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil));
			if(!end1817) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr,(Flowable)((Compound)exp).car));
				return cframe;
			} else return KStream.theEmptyStream;
		}



		/// <summary>
		/// Body of relation 1. SourceType is the segment's first element when the segment is
		/// non-empty, otherwise the inner type of what GetType, run through SymbolTableStar,
		/// reports for Expr. Result is ForceType(TargetType, SourceType, Expr) and ResExpr is
		/// ToResNoSecondaryEffects(Expr); when the two are equal, Result is replaced by
		/// StrictForceType2 on the same arguments. Each definition is forced at once because later
		/// steps read it.
		/// </summary>
		public Flowable EvaluateConditional(Environment env,Globals globals){
			((Sexp)env.defineVariable(UpgradeSymbols.SourceType,(object)env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(
				env.lookupVariable(UpgradeSymbols.SourceTypeOpt).crossCons(
					Compound.nil) ,
				null,
				 globals).getHead() == Globals.FALSE ? 
					env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(
						env.lookupVariable(UpgradeSymbols.SourceTypeOpt).crossCons(
							Compound.nil) ,
						null,
						 globals)
				:
					env.lookupVariable(UpgradeSymbols.GetInnerType).apply(
						MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(
							env.lookupVariable(UpgradeSymbols.Expr).crossCons(
								Compound.nil) ,
							null,
							 globals).crossCons(
						Compound.nil) ,
					null,
					 globals))).forceAllSolutions();
			((Sexp)env.defineVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.ForceType).apply(
				env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
					env.lookupVariable(UpgradeSymbols.SourceType).crossCons(
						env.lookupVariable(UpgradeSymbols.Expr).crossCons(
							Compound.nil))) ,
				null,
				 globals))).forceAllSolutions();
			((Sexp)env.defineVariable(UpgradeSymbols.ResExpr,env.lookupVariable(UpgradeSymbols.ToResNoSecondaryEffects).apply(
				env.lookupVariable(UpgradeSymbols.Expr).crossCons(
					Compound.nil) ,
				null,
				 globals))).forceAllSolutions();
			( env.lookupVariable(UpgradeSymbols.Equal).apply(
				env.lookupVariable(UpgradeSymbols.Result).crossCons(
					env.lookupVariable(UpgradeSymbols.ResExpr).crossCons(
						Compound.nil)) ,
				null,
				 globals).getHead() == Globals.FALSE ?
			 	 Globals.TRUE : 			 	 	env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.StrictForceType2).apply(
				env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
					env.lookupVariable(UpgradeSymbols.SourceType).crossCons(
						env.lookupVariable(UpgradeSymbols.Expr).crossCons(
							Compound.nil))) ,
				null,
				 globals))).forceAllSolutions();
			// Returns whichever Result the equality check left in env.
			return env.lookupVariable(UpgradeSymbols.Result);
		}

		/// <summary>
		/// Relation 0 binds TargetType from the first argument and scans the rest like relation 1,
		/// but the final element must pass ResolveArgument.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp,Environment env,Globals globals){
			Frame join = PairFrame.nil;
			if(exp != Compound.nil) {
				join = join.addBinding(new Binding(UpgradeSymbols.TargetType,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				} else {
				return KStream.theEmptyStream;
			}
			return ProcessSequenceArguments(exp, exp, join, env, globals);
		}

		/// <summary>
		/// Same segment scan as ProcessSegmentArguments, resuming through label 1 and ending in
		/// BindSingleArgument rather than a plain Expr binding.
		/// </summary>
		public Flowable ProcessSequenceArguments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			Frame localjoin = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceTypeOpt, seg));
			while(exp != Compound.nil){
				if( (result = BindSingleArgument(exp , cframe, env, globals)) != KStream.theEmptyStream ){
					return result.interleave(new GenericPromise(this, 1, exp, iseg, localjoin, env, globals));
				}
				exp = ((Compound)exp).cdr;
				seg.setEnd(exp);
			
			}
			return BindSingleArgument(exp, cframe, env, globals);
		}



		/// <summary>
		/// Only a one-element tail is resolved; anything else gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			bool end1796 = (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil));
			if(!end1796) {
				return ResolveArgument(((Compound)exp).car,cframe,env,globals);
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the element's shape, then through label 0 binds the unchanged element as
		/// Expression in each surviving frame.
		/// </summary>
		public Flowable ResolveArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
			Flowable clause1792 = null;
			clause1792 = CheckFunctorExpression(exp,cframe,env,globals);
			return clause1792.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}

		public Flowable BindRawArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)(object)exp));
			return cframe;}

		/// <summary>
		/// wfeFunctorCheckExpression with AmpDefaultValue rejects the element by returning null; a
		/// non-null result is treated as a Compound whose tail must be empty.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
			bool end1790 = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.AmpDefaultValue)) != null;
			if(end1790) {
				return ValidateEmptyTail((((Compound)exp)).cdr,cframe,env,globals);
			} else return KStream.theEmptyStream;
		}



		/// <summary>
		/// Returns the frame as the sole solution only for an empty tail.
		/// </summary>
		public Flowable ValidateEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals){
		bool end1789 = (exp == Compound.nil);
			if(end1789) {
				return cframe;
			} else return KStream.theEmptyStream;
		}



		/// <summary>
		/// Body of relation 0: SetType on Expression is given TargetType and forced first, so the
		/// type is set before ToRes(Expression) computes the returned value.
		/// </summary>
		public Flowable ExecuteSideEffects(Environment env,Globals globals){
			MUtils.the_sexecuting(UpgradeSymbols.SetType, env.lookupVariable(UpgradeSymbols.Expression)).apply(
					env.lookupVariable(UpgradeSymbols.TargetType).crossCons(
						Compound.nil) ,
					null,
					 globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(
					env.lookupVariable(UpgradeSymbols.Expression).crossCons(
						Compound.nil) ,
					null,
					 globals);
		}



		#endregion
		/// <summary>
		/// Runs deferred steps: labels 6, 4 and 2 run the bodies of relations 3, 1 and 0 on the
		/// frame at the head of arg, adjoined to this closure's own env; 5 is the guard filter; 3
		/// and 1 resume segment scans; 0 binds Expression. state holds what the creating call site
		/// passed, in that order.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable freshres1857 = null;
			switch(label){
			case 6: 
				// addjoinresult is a static field of InternalFunction, written here and read on
				// the next line.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				freshres1857 = ProcessMatchGoal(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			
			case 5: 
				// state[0] is the frame from ProcessMatches, emitted only for a non-FALSE guard
				// value.
				if(arg != Globals.FALSE ) {
					freshres1857  = (Flowable)(state[0]);
				} else return KStream.theEmptyStream;
				break;
			
			case 4: 
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				freshres1857 = EvaluateConditional(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			
			case 3: 
				// Resumes one cell past the saved position, with the saved segment start and the
				// frame that lacks SourceTypeOpt.
				freshres1857 = ProcessSegmentArguments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			
			case 2: 
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				freshres1857 = ExecuteSideEffects(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			
			case 1: 
				freshres1857 = ProcessSequenceArguments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			
			case 0: 
				freshres1857 = BindRawArgument((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			
			}
			return freshres1857;
		}
		/// <summary>
		/// Dispatches on closureid to a matcher, then runs the body. When exp is Callxoperator
		/// every matched frame is processed lazily through flatmap; otherwise only the first frame,
		/// taken with getHead, is used. Relation 2 always takes the direct route.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
	Flowable result = null;
	Flowable bound = null;
			switch(closureid){
			case 3:
				bound = EvaluateSingleGoal(args,env,globals);
				if(bound != KStream.theEmptyStream){
					
					if(exp != UpgradeSymbols.Callxoperator){result = ProcessMatchGoal(env.adjoin((Frame)bound.getHead()), globals); } else  result = bound.flatmap(new GenericInternalFunction(this, 6, globals)); 				}
				break;
			case 2:
				bound = BindTwoArguments(args,env,globals);
				if(bound != KStream.theEmptyStream){
					
					result = ApplyBinaryGoal(env.adjoin((Frame)bound.getHead()), globals);				}
				break;
			case 1:
				bound = BindFirstArgument(args,env,globals);
				if(bound != KStream.theEmptyStream){
					
					if(exp != UpgradeSymbols.Callxoperator){result = EvaluateConditional(env.adjoin((Frame)bound.getHead()), globals); } else  result = bound.flatmap(new GenericInternalFunction(this, 4, globals)); 				}
				break;
			case 0:
				bound = BindHeadArgument(args,env,globals);
				if(bound != KStream.theEmptyStream){
					
					if(exp != UpgradeSymbols.Callxoperator){result = ExecuteSideEffects(env.adjoin((Frame)bound.getHead()), globals); } else  result = bound.flatmap(new GenericInternalFunction(this, 2, globals)); 				}
				break;
			}
			// No match: a Callxoperator call fails quietly with the empty stream, a symbol is
			// returned unchanged, and any other expression raises OutOfTheLanguageException.
			if(bound == KStream.theEmptyStream){
				if( exp == UpgradeSymbols.Callxoperator ) { return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else throw new OutOfTheLanguageException(exp);
			}			return result;}
		/// <summary>
		/// Rebinds the same relation to another environment; the constructor does not use globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
				return new RelationClosure(closureid,env, null);
		}
	}
}
