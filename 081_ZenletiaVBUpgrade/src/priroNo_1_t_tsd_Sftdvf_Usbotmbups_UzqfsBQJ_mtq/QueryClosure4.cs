/*
 * Implements four closures in one class, and the closure id given at construction picks which one
 * runs. Each checks for exactly one argument, binds it in a fresh frame and evaluates a body in
 * the closure's environment extended by that frame. Ids 2 and 0 first pass the binding through an
 * IsString guard. Their body then runs on the first matching frame, or, when the call expression
 * is CallXOperator, over every matching frame through call labels 3 and 1. When the arguments do
 * not match, apply returns a symbol expression unchanged, throws for any other expression, or
 * yields the empty stream in CallXOperator mode.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[Serializable()]
	public class QueryClosure4: ClosureAtom  {

		/// <summary>
		/// Succeeds only for a one-element argument list. For (x) the cdr is nil, so Other is bound
		/// to x and the frame is returned. Both () and (x y) fall through to the empty stream,
		/// which apply treats as a failed match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if ( !((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.Other , (Flowable) exp.car ));
            return cframe;
        }
        
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body for id 3: it calls the function bound to VariantType with an empty argument list, so
    /// the bound argument reaches it only through the environment.
    /// </summary>
    public Flowable InvokeWithoutArgs(Environment env, Globals globals)
    {
        return env.lookupVariable( SymbolCatalog.VariantType ).apply( Compound.nil, null, globals );
    }
    
    /// <summary>
    /// Uses the same one-argument check as BindSingleArgument, but binds CompleteName2 and runs the
    /// IsString guard on the new frame before reporting a match.
    /// </summary>
    public Flowable ResolveFirstGoal(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if ( !((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            return ContinueWithMatch( ExtendFrameWithFirst( exp.car, cframe, env, globals ), env, globals );
        }
        
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Turns the guard result into a match. An empty stream or a single FALSE rejects, and any
    /// other single value returns the frame itself. A multi-valued stream is flatmapped through
    /// call label 2, so each non-FALSE value yields the frame once. The result can be a frame or a
    /// stream of that frame, which is why apply reads it through getHead.
    /// </summary>
    public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
    {
        if ( (matchresult != KStream.theEmptyStream)) {
            Flowable FlowableTest = null;
            // The frame is adjoined first so that the guard sees the new CompleteName2 binding.
            FlowableTest = this.QueryAllFirst( env.adjoin( (Frame) matchresult), globals );
            if ( (FlowableTest == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                if ( FlowableTest.isSingletonStream() ) {
                    if ( (FlowableTest != Globals.FALSE)) {
                        return matchresult;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return FlowableTest . flatmap( (InternalFunction) new GenericInternalFunction( this, 2, new object[] { matchresult } ) );
                }
            }
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable QueryAllFirst(Environment env, Globals globals)
    {
        // Guard for id 2: applies IsString to the value of CompleteName2 found in the extended
        // environment.
        return env.lookupVariable( SymbolCatalog.IsString ).apply( env.lookupVariable( SymbolCatalog.CompleteName2 ).crossCons( Compound.nil ), null, globals );
    }
    
    public Flowable ExtendFrameWithFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.CompleteName2 , (Flowable) exp ));
        return cframe;
    }
    
    /// <summary>
    /// Body for id 2: defines Ref as CompleteNameToExp of TrimStr of CompleteName2 and calls
    /// forceAllSolutions on the value defineVariable returns. It then returns GetConstValue applied
    /// to Ref.
    /// </summary>
    public Flowable AssertAndReturnFirst(Environment env, Globals globals)
    {
        ((Sexp ) env.defineVariable( SymbolCatalog.Ref, env.lookupVariable( SymbolCatalog.CompleteNameToExp ).apply( env.lookupVariable( SymbolCatalog.TrimStr ).apply( env.lookupVariable( SymbolCatalog.CompleteName2 ).crossCons( Compound.nil ), null, globals ).crossCons( Compound.nil ), null, globals ) )).forceAllSolutions();
        return env.lookupVariable( SymbolCatalog.GetConstValue ).apply( env.lookupVariable( SymbolCatalog.Ref ).crossCons( Compound.nil ), null, globals );
    }
    
    /// <summary>
    /// Id 1 binds SymbolC to its single argument, and no guard follows.
    /// </summary>
    public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if ( !((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.SymbolC , (Flowable) exp.car ));
            return cframe;
        }
        
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body for id 1 ignores its environment and returns the ZeroInteger constant.
    /// </summary>
    public Flowable ReturnEmptyMarker(Environment env, Globals globals)
    {
        return TyperConstants.ZeroInteger;
    }
    
    /// <summary>
    /// Id 0 repeats id 2's binding and IsString guard; only the body and the call labels differ.
    /// </summary>
    public Flowable ResolveSecondGoal(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if ( !((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            return ContinueWithSecondMatch( ExtendFrameWithSecond( exp.car, cframe, env, globals ), env, globals );
        }
        
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Mirrors ContinueWithMatch but sends multi-valued guard results through call label 0 instead
    /// of 2.
    /// </summary>
    public Flowable ContinueWithSecondMatch(Flowable matchresult, Environment env, Globals globals)
    {
        if ( (matchresult != KStream.theEmptyStream)) {
            Flowable FlowableTest = null;
            FlowableTest = this.QueryAllSecond( env.adjoin( (Frame) matchresult), globals );
            if ( (FlowableTest == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                if ( FlowableTest.isSingletonStream() ) {
                    if ( (FlowableTest != Globals.FALSE)) {
                        return matchresult;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return FlowableTest . flatmap( (InternalFunction) new GenericInternalFunction( this, 0, new object[] { matchresult } ) );
                }
            }
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable QueryAllSecond(Environment env, Globals globals)
    {
        // Uses the same guard expression as QueryAllFirst.
        return env.lookupVariable( SymbolCatalog.IsString ).apply( env.lookupVariable( SymbolCatalog.CompleteName2 ).crossCons( Compound.nil ), null, globals );
    }
    
    public Flowable ExtendFrameWithSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.CompleteName2 , (Flowable) exp ));
        return cframe;
    }
    
    /// <summary>
    /// Defines Ref the same way as AssertAndReturnFirst, but the result comes from IsConst instead
    /// of GetConstValue.
    /// </summary>
    public Flowable AssertAndReturnSecond(Environment env, Globals globals)
    {
        ((Sexp ) env.defineVariable( SymbolCatalog.Ref, env.lookupVariable( SymbolCatalog.CompleteNameToExp ).apply( env.lookupVariable( SymbolCatalog.TrimStr ).apply( env.lookupVariable( SymbolCatalog.CompleteName2 ).crossCons( Compound.nil ), null, globals ).crossCons( Compound.nil ), null, globals ) )).forceAllSolutions();
        return env.lookupVariable( SymbolCatalog.IsConst ).apply( env.lookupVariable( SymbolCatalog.Ref ).crossCons( Compound.nil ), null, globals );
    }

		/// <summary>
		/// flatmap uses this continuation entry. The label picks the step, and state holds what its
		/// creator captured: globals for labels 3 and 1, the matched frame for labels 2 and 0.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)  {
			Flowable retStr = null;
			switch (label) {
				case 3:
					// Each streamed frame is adjoined to the closure's environment and held in the
					// shared InternalFunction.addjoinresult field before the body runs.
					InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
					retStr = AssertAndReturnFirst(InternalFunction.addjoinresult, (Globals)state[0]);
					break; 
				case 2:
					// Guard filter: a FALSE element drops the frame, and any other element passes
					// the captured frame on.
					if ((arg != Globals.FALSE)){
						retStr = (Flowable)state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break; 
				case 1:
					InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
					retStr = AssertAndReturnSecond(InternalFunction.addjoinresult, (Globals)state[0]);
					break; 
				case 0:
					if ((arg != Globals.FALSE)){
						retStr = (Flowable)state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break; 
			}
			return retStr;
		}		
		/// <summary>
		/// Selects which of the four behaviours apply runs; the constructor sets it and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; apply and call receive it on each use.
		/// </summary>
		public QueryClosure4(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// When exp equals CallXOperator, results stay streams. Otherwise only the first matching
		/// frame is evaluated and its value returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
			Flowable retStr = null;
			Flowable matchresult = null;
			switch (closureid) {
				case 3:
					matchresult = BindSingleArgument( args, env, globals);
					if ((matchresult != KStream.theEmptyStream)){
						retStr = InvokeWithoutArgs(env.adjoin( (Frame) matchresult.getHead()), globals);
					}
					break;
				case 2:
					matchresult = ResolveFirstGoal( args, env, globals);
					if ((matchresult != KStream.theEmptyStream)){
						if ((exp != SymbolCatalog.CallXOperator)){
							retStr = AssertAndReturnFirst(env.adjoin( (Frame) matchresult.getHead()), globals);
						} else {
							// In CallXOperator mode the body runs lazily for each matching frame
							// through call label 3, with globals captured as state.
							retStr = matchresult.flatmap( (InternalFunction) new GenericInternalFunction( this, 3, new object[] { globals } ));
						}
					}
					break;
				case 1:
					matchresult = BindRuleHead( args, env, globals);
					if ((matchresult != KStream.theEmptyStream)){
						retStr = ReturnEmptyMarker(env.adjoin( (Frame) matchresult.getHead()), globals);
					}
					break;
				case 0:
					matchresult = ResolveSecondGoal( args, env, globals);
					if ((matchresult != KStream.theEmptyStream)){
						if ((exp != SymbolCatalog.CallXOperator)){
							retStr = AssertAndReturnSecond(env.adjoin( (Frame) matchresult.getHead()), globals);
						} else {
							retStr = matchresult.flatmap( (InternalFunction) new GenericInternalFunction( this, 1, new object[] { globals } ));
						}
					}
					break;
			}
			// A failed match, from a wrong argument count or a rejected guard, is handled by mode.
			// A symbol expression is returned unevaluated, any other expression raises
			// OutOfTheLanguageException, and CallXOperator mode yields the empty stream.
			if ((matchresult == KStream.theEmptyStream)) {
				if ((exp != SymbolCatalog.CallXOperator)){
					if ((exp is SymbolAtom )){
						retStr = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				} else {
					return KStream.theEmptyStream;
				}
			}
		return retStr;
		}		
		/// <summary>
		/// The copy keeps the closure id but binds to the given environment; null for globals is
		/// accepted because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure4(closureid, env, null);
		}	
	}
}
