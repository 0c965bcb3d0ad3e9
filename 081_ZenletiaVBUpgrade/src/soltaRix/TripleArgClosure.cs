namespace Zenletia.VBUpgrade.soltaRix
{
        using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
        using Zenletia.Kablok.Runtime.evaluator;
        using Zenletia.Kablok.Runtime.evaluator.streams;
        using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
        using Zenletia.Kablok.Runtime.evaluator.environments;
        using Zenletia.Kablok.Runtime.exceptions;
    [System.SerializableAttribute()]
	public class TripleArgClosure : ClosureAtom
{            
		    public Flowable RunWithTriple(Environment env, Globals globals){
			// Builds the list from the inside out: J is consed onto nil, then I, then Grid. The
			// function therefore receives Grid first, matching the binding order in match.
			return env.lookupVariable(SymbolCatalog.FormGetGridIjValueResult).apply((env.lookupVariable(SymbolCatalog.Grid).crossCons((env.lookupVariable(SymbolCatalog.I).crossCons((env.lookupVariable(SymbolCatalog.J).crossCons(Compound.nil)))))), null, globals);}
		public Flowable RunWithEmptyArgs(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil, null, globals);}

		    public int closureid = 0;
            public TripleArgClosure(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


				/// <summary>
				/// Only an empty args list evaluates a body. The env is adjoined with the head of
				/// PairFrame.nil before the call, so lookups still reach bindings made by match.
				/// </summary>
				public override Flowable apply(Compound args, Flowable exp, Globals globals){	    
					Flowable result = null;
					Flowable aux = null;            
					switch(closureid){
							case 1:
								if (args==Compound.nil){
									aux =PairFrame.nil;
									result = RunWithTriple(env.adjoin((Frame)aux.getHead()), globals);									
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
						// A non-empty argument list ends here. The empty stream is returned for
						// CallxOperator, a symbol exp is echoed back, and a null or compound exp
						// raises OutOfTheLanguageException.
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
				
				/// <summary>
				/// The copy keeps the same id and gets the new env, and globals goes in as null
				/// since the constructor ignores it.
				/// </summary>
				public override ClosureAtom getcopy(Environment env){
					return new TripleArgClosure(closureid, env, null);
				}	

		}
	    
	    [System.SerializableAttribute()]
	    public class TripleArgConstructor : TypeConstructor {
            public static Flowable DefineTriple(SymbolAtom functor,Environment env, Globals globals){
			   return env.defineVariable(functor,new TripleArgConstructor(env,globals));
		}	    
		    
		public override void execbody(Environment env, Globals globals){
				if (!env.IsInitialized()){
                    env.defineMethod(SymbolCatalog.ExpressionType, new TripleArgClosure(0,env, globals));
                    env.defineMethod(SymbolCatalog.ResTo, new TripleArgClosure(1,env, globals));
				}
		}
			
		public override Flowable match(Compound exp, Environment env, Globals globals){
				  Frame cframe = PairFrame.nil;
				// Example: (g 2 5) binds Grid=g, I=2 and J=5, with each car taken before stepping
				// to the cdr. A list of length 2 or 4 returns the empty stream.
				if(exp.Length() == 3){
				    cframe = cframe.addBinding(new Binding(SymbolCatalog.Grid, exp.car));
				    exp = exp.cdr;
				    cframe = cframe.addBinding(new Binding(SymbolCatalog.I, exp.car));
				    exp = exp.cdr;
				    cframe = cframe.addBinding(new Binding(SymbolCatalog.J, exp.car));
				    exp = exp.cdr;
					return cframe;
				}
				else
					return KStream.theEmptyStream;
		}	

		
		/// <summary>
		/// The constructor also defines RObjectExpression in e as this constructor.
		/// </summary>
		public TripleArgConstructor(Environment e, Globals g): base(SymbolCatalog.FormGetGridIjValue){env=e;globals=g;this.type=SymbolCatalog.RObjectExpression; e.defineVariable(SymbolCatalog.RObjectExpression,this);}
	}
}
