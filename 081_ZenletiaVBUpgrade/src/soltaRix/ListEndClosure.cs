/*
 * Defines a one-argument form that binds its single argument as SymbolCatalog.Grid.
 * ListEndConstructor registers itself under RIntegerExpression and, in execbody, installs
 * ListEndClosure methods under ExpressionType (id 0) and ResTo (id 1). When either method is
 * called with no arguments, id 1 looks up FormGetGridIndexIResult and applies it to a one-element
 * list holding the Grid value. Id 0 applies IntegerKey to nil. A call with arguments goes to the
 * shared fallback on exp.
 */
namespace Zenletia.VBUpgrade.soltaRix
{
        using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
        using Zenletia.Kablok.Runtime.evaluator;
        using Zenletia.Kablok.Runtime.evaluator.streams;
        using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
        using Zenletia.Kablok.Runtime.evaluator.environments;
        using Zenletia.Kablok.Runtime.exceptions;
    [System.SerializableAttribute()]
	public class ListEndClosure : ClosureAtom
{            
		    public Flowable RunWithRest(Environment env, Globals globals){
			// Grid must already be bound in env, which the frame from match supplies. The call
			// builds the list (Grid) with crossCons, and the result function receives it with a
			// null exp.
			return env.lookupVariable(SymbolCatalog.FormGetGridIndexIResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(Compound.nil), null, globals);}
		public Flowable RunWithEmptyArgs(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.IntegerKey).apply(Compound.nil, null, globals);}

		    /// <summary>
		    /// 0 means the type query and 1 means the result call. An unknown id makes apply return
		    /// null, because aux never equals the empty stream.
		    /// </summary>
		    public int closureid = 0;
            public ListEndClosure(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


				public override Flowable apply(Compound args, Flowable exp, Globals globals){	    
					Flowable result = null;
					Flowable aux = null;            
					switch(closureid){
							case 1:
								if (args==Compound.nil){
									aux =PairFrame.nil;
									result = RunWithRest(env.adjoin((Frame)aux.getHead()), globals);									
								}
								else{
									aux = KStream.theEmptyStream;
								}
							break;
							case 0:
								if (args==Compound.nil){
									aux =PairFrame.nil;
									result = RunWithEmptyArgs(env.adjoin((Frame)aux.getHead()), globals);									
								}
								else{
									aux = KStream.theEmptyStream;
								}
							break;
						}
						// Reached only for a non-empty args list in case 0 or 1. CallxOperator
						// yields the empty stream, other symbols return themselves, and anything
						// else throws.
						if (aux == KStream.theEmptyStream){
							if (exp == SymbolCatalog.CallxOperator){
								result = KStream.theEmptyStream;
							}
							else if (exp is SymbolAtom){
								result = exp;
							}
							else{
								throw new OutOfTheLanguageException(exp);
							}
						}
						return result;						
				}
				
				public override ClosureAtom getcopy(Environment env){
					return new ListEndClosure(closureid, env, null);
				}	

		}
	    
	    [System.SerializableAttribute()]
	    public class ListEndConstructor : TypeConstructor {
            public static Flowable DefineListEnd(SymbolAtom functor,Environment env, Globals globals){
			   return env.defineVariable(functor,new ListEndConstructor(env,globals));
		}	    
		    
		public override void execbody(Environment env, Globals globals){
				if (!env.IsInitialized()){
                    env.defineMethod(SymbolCatalog.ExpressionType, new ListEndClosure(0,env, globals));
                    env.defineMethod(SymbolCatalog.ResTo, new ListEndClosure(1,env, globals));
				}
		}
			
		public override Flowable match(Compound exp, Environment env, Globals globals){
				  Frame cframe = PairFrame.nil;
				// Requires exactly one element. For (g) this binds Grid to g, while nil or (g h)
				// returns the empty stream, signalling no match.
				if(exp != Compound.nil && exp.cdr == Compound.nil){
				    cframe = cframe.addBinding(new Binding(SymbolCatalog.Grid, exp.car));
					return cframe;
				}
				else
					return KStream.theEmptyStream;
		}	

		
		/// <summary>
		/// The constructor also registers RIntegerExpression in e, pointing at this instance, as a
		/// side effect.
		/// </summary>
		public ListEndConstructor(Environment e, Globals g): base(SymbolCatalog.FormGetGridIndexI){env=e;globals=g;this.type=SymbolCatalog.RIntegerExpression; e.defineVariable(SymbolCatalog.RIntegerExpression,this);}
	}
}
