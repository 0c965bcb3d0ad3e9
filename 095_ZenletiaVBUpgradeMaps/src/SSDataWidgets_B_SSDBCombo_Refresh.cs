/*
 * Defines three closures for the map runtime. The first matches a call expression of the shape
 * (CallRef (DotRef x y) (ParamListRef) ...) and, on a match, builds a new expression from
 * functions looked up in the environment. Its matcher runs as a chain of stages: each stage
 * returns either a frame of bindings or the empty stream, and flatmap hands each frame to the next
 * stage through call with a numeric label. The other two closures each bind their single argument
 * and pass it, with a fixed segment, to a colour-mapping function.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_Refresh : ClosureAtom{
	
		public  SSDataWidgets_B_SSDBCombo_Refresh(Environment env):base(env)
		{
		}
	
		/// <summary>
		/// Binds the whole argument list to Expression through the pattern matcher, then delegates
		/// to ExecuteRefresh; the incoming exp parameter is replaced by that result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = MUtils.mmpat(SymbolAtoms.Expression, args, env);
			
			exp = ExecuteRefresh(matchedEnv, globals);
			
			return exp;
		}
		
		
		public Flowable ExecuteRefresh ( Environment env, Globals globals )
		{
			// Takes the head of the Expression binding as the expression to match, and matching
			// starts from an empty frame.
			Sexp expression = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Frame cframe = PairFrame.nil;
			Flowable matched = CollectArguments(expression, cframe, env, globals);
			// A failed match yields Compound.nil instead of an exception, unlike the two colour
			// closures, which throw.
			if ( matched == KStream.theEmptyStream )
			{
				return Compound.nil;
			}
			
			// the matched bindings are visible to the rewritten expression
			env = env.adjoin((Frame)matched.getHead());
			
			// Each function is fetched from the environment at call time, so the rewrite uses
			// whatever Funcall, Dot, ArrowRes and Id the surrounding environment provides; X is
			// the first DotRef operand bound during matching.
			Flowable funcallFn = env.lookupVariable(SymbolAtoms.FuncallSymbol);
			Flowable outerDotFn = env.lookupVariable(SymbolAtoms.DotSymbol);
			Flowable innerDotFn = env.lookupVariable(SymbolAtoms.DotSymbol);
			Flowable arrowResult = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			
			Flowable firstIdFn = env.lookupVariable(SymbolAtoms.IdSymbol);
			// The one-element argument list for Id is built on first use and stored on
			// CompoundCache, so later calls reuse the same Compound.
			Compound firstArgs = CompoundCache.RefreshFirstIdArgs;
			if ( firstArgs == null )
			{
				firstArgs = new Compound((Sexp)CompoundCache.RefreshFirstId, (Compound)Compound.nil);
				CompoundCache.RefreshFirstIdArgs = firstArgs;
			}
			// Builds Dot(ArrowRes(X), Id(first)); the next steps wrap it as Dot(..., Id(second))
			// and finally Funcall(..., Id(third)), nesting from the inside out.
			Flowable innerCall = innerDotFn.apply(arrowResult.crossCons(firstIdFn.apply(firstArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			
			Flowable secondIdFn = env.lookupVariable(SymbolAtoms.IdSymbol);
			Compound secondArgs = CompoundCache.RefreshSecondIdArgs;
			if ( secondArgs == null )
			{
				secondArgs = new Compound((Sexp)CompoundCache.RefreshSecondId, (Compound)Compound.nil);
				CompoundCache.RefreshSecondIdArgs = secondArgs;
			}
			Flowable outerCall = outerDotFn.apply(innerCall.crossCons(secondIdFn.apply(secondArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			
			Flowable thirdIdFn = env.lookupVariable(SymbolAtoms.IdSymbol);
			Compound thirdArgs = CompoundCache.RefreshThirdIdArgs;
			if ( thirdArgs == null )
			{
				thirdArgs = new Compound((Sexp)CompoundCache.RefreshThirdId, (Compound)Compound.nil);
				CompoundCache.RefreshThirdIdArgs = thirdArgs;
			}
			
			return funcallFn.apply(outerCall.crossCons(thirdIdFn.apply(thirdArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// The expression's functor must be CallRef; its operands go to EvaluateArgumentList, and
		/// any other form gives the empty stream, meaning no match.
		/// </summary>
		public Flowable CollectArguments ( Sexp exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallRef)) != null )
			{
				 return  EvaluateArgumentList((((Compound)exp).cdr),( cframe ), env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand as a DotRef pair, then flatmaps with label 1 so that call runs
		/// EvaluateOperandList on the remaining operands for each frame produced. An empty operand
		/// list fails.
		/// </summary>
		public Flowable EvaluateArgumentList ( Compound exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( exp != Compound.nil )
			{
				Flowable exp2 = CollectFunctor(exp.car, cframe , env, globals);
				int Loc = 1;
				return  exp2.flatmap(new GenericInternalFunction(this,Loc,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The operand after the DotRef must be an empty ParamListRef; label 0 then binds whatever
		/// operands remain. If nothing follows the DotRef, matching fails here.
		/// </summary>
		public Flowable EvaluateOperandList ( Compound exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( exp != Compound.nil )
			{
				Flowable exp2 = CollectOperands(exp.car, cframe , env, globals);
				int Loc = 0;
				return  exp2.flatmap(new GenericInternalFunction(this,Loc,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindOperands ( Compound exp , Frame cframe, Environment env, Globals globals) 
		{
			return AddSegmentBinding(exp,exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds StatementOpt to a segment holding all remaining operands, possibly none, so this
		/// stage never fails. Example: for (CallRef (DotRef a b) (ParamListRef) s1 s2), the segment
		/// holds s1 s2.
		/// </summary>
		public Flowable AddSegmentBinding ( Compound exp , Compound iseg , Frame cframe, Environment env, Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementOpt,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		public Flowable CollectOperands ( Sexp exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ParamListRef)) != null )
			{
				 return  ReturnFrameAtEnd((((Compound)exp).cdr),( cframe ), env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the ParamListRef has no operands, and returns the frame unchanged.
		/// </summary>
		public Flowable ReturnFrameAtEnd ( Compound exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CollectFunctor ( Sexp exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef)) != null )
			{
				 return  BindPairOperands((((Compound)exp).cdr),( cframe ), env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two operands, binding the first to X and the second to Y; any other
		/// count fails. Example: (DotRef a b) gives X=a and Y=b.
		/// </summary>
		public Flowable BindPairOperands ( Compound exp , Frame cframe, Environment env, Globals globals) 
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation entry used by GenericInternalFunction. The label selects the next stage,
		/// state holds the remaining operands, environment and globals captured when the stage was
		/// scheduled, and arg is the frame from the previous stage. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null ;
			switch ( label ) {
				case 0: {
					result = BindOperands((Compound)state[0], (Frame)arg,(Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1: {
					result = EvaluateOperandList((Compound)state[0], (Frame)arg,(Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return result;
		}
	}
	
	
	/// <summary>
	/// Closure taking exactly one argument, bound as E. It calls MapColorProp with a fixed segment
	/// and applies the returned function to E.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_BackColorEven : ClosureAtom{
	

		public  SSDataWidgets_B_SSDBCombo_BackColorEven(Environment env):base(env)
		{
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable MEval;
			MEval=BindSingleArgument(args, env, globals );
			if ( MEval == KStream.theEmptyStream )
			{
				
				// Any argument count other than one is rejected with an exception rather than an
				// empty result.
				throw new Exception("Map out the language");
			}
			Environment entryEnvironment = env.adjoin((Frame)MEval.getHead());
			
			// The segment argument list is built once and kept on CompoundCache for reuse by later
			// calls.
			Compound segmentArgs = CompoundCache.BackColorEvenSegmentArgs;
			if ( segmentArgs == null )
			{
				segmentArgs = new Compound((Sexp)CompoundCache.BackColorEvenSegment, (Compound)Compound.nil);
				CompoundCache.BackColorEvenSegmentArgs = segmentArgs;
			}

		// Curried call: MapColorProp receives the evaluated segment list (crossAppend with nil),
		// and its result is then applied to the one-element list (E).
		return entryEnvironment.lookupVariable(SymbolAtoms.MapColorProp).apply( (((Flowable)(entryEnvironment.lookupVariable(SymbolAtoms.Segment).apply( segmentArgs,(Flowable)null,globals) ).crossAppend(((Flowable) ( Compound.nil ) )))),(Flowable)null,globals ).apply( (((Flowable) ( entryEnvironment.lookupVariable(SymbolAtoms.EAtom).crossCons(((Flowable) ( Compound.nil ) )) ) ) ),(Flowable)null,globals );
		}

		
		/// <summary>
		/// Succeeds only for a one-element list: (v) binds E to v, while () or (v w) return the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleArgument ( Compound exp , Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.EAtom,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}


	
	/// <summary>
	/// Follows the same steps as the even variant; only the cached segment, BackColorOddSegment,
	/// differs.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_BackColorOdd : ClosureAtom{

		public  SSDataWidgets_B_SSDBCombo_BackColorOdd(Environment env):base(env)
		{
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable MEval;
			MEval=BindSingleArgument(args, env, globals );
			if ( MEval == KStream.theEmptyStream )
			{
				
				throw new Exception("Map out the language");
			}
			Environment entryEnvironment = env.adjoin((Frame)MEval.getHead());
			
			Compound segmentArgs = CompoundCache.BackColorOddSegmentArgs;
			if ( segmentArgs == null )
			{
				segmentArgs = new Compound((Sexp)CompoundCache.BackColorOddSegment, (Compound)Compound.nil);
				CompoundCache.BackColorOddSegmentArgs = segmentArgs;
			}

		return entryEnvironment.lookupVariable(SymbolAtoms.MapColorProp).apply( (((Flowable)(entryEnvironment.lookupVariable(SymbolAtoms.Segment).apply( segmentArgs,(Flowable)null,globals) ).crossAppend(((Flowable) ( Compound.nil ) )))),(Flowable)null,globals ).apply( (((Flowable) ( entryEnvironment.lookupVariable(SymbolAtoms.EAtom).crossCons(((Flowable) ( Compound.nil ) )) ) ) ),(Flowable)null,globals );
		}

		
		/// <summary>
		/// Same single-argument check as the even variant: exactly one element is bound to E, and
		/// anything else gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument ( Compound exp , Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.EAtom,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
