/*
 * Defines a one-argument form that binds its argument as SymbolCatalog.FormWindowPath.
 * UnaryArgConstructor registers itself under RStringExpression and, in execbody, installs
 * UnaryArgClosure under ExpressionType (id 0) and ResTo (id 1). Called with no arguments, id 1
 * applies the FormGetFormNameResult function to the list (FormWindowPath). Id 0 applies StringKey
 * to nil.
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
	public class UnaryArgClosure : ClosureAtom
{            
		    public Flowable RunWithFirst(Environment env, Globals globals){
			// FormWindowPath comes from the frame built by match and is wrapped as a one-element
			// list with crossCons.
			return env.lookupVariable(SymbolCatalog.FormGetFormNameResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(Compound.nil), null, globals);}
		public Flowable RunWithEmptyArgs(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.StringKey).apply(Compound.nil, null, globals);}

		    /// <summary>
		    /// The value fixed at construction picks the branch; 0 and 1 are the only ids execbody
		    /// creates.
		    /// </summary>
		    public int closureid = 0;
            public UnaryArgClosure(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


				public override Flowable apply(Compound args, Flowable exp, Globals globals){	    
					Flowable result = null;
					Flowable aux = null;            
					switch(closureid){
							case 1:
								if (args==Compound.nil){
									aux =PairFrame.nil;
									result = RunWithFirst(env.adjoin((Frame)aux.getHead()), globals);									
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
						// Only a non-empty args list in case 0 or 1 sets aux to the empty stream.
						// The result is then the empty stream for CallxOperator, or exp itself if
						// it is a symbol; otherwise OutOfTheLanguageException is thrown.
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
					return new UnaryArgClosure(closureid, env, null);
				}	

		}
	    
	    [System.SerializableAttribute()]
	    public class UnaryArgConstructor : TypeConstructor {
            public static Flowable DefineUnary(SymbolAtom functor,Environment env, Globals globals){
			   return env.defineVariable(functor,new UnaryArgConstructor(env,globals));
		}	    
		    
		/// <summary>
		/// Definitions are made only while env is not initialized, so an environment that reports
		/// itself initialized keeps its existing methods.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
				if (!env.IsInitialized()){
                    env.defineMethod(SymbolCatalog.ExpressionType, new UnaryArgClosure(0,env, globals));
                    env.defineMethod(SymbolCatalog.ResTo, new UnaryArgClosure(1,env, globals));
				}
		}
			
		public override Flowable match(Compound exp, Environment env, Globals globals){
				  Frame cframe = PairFrame.nil;
				// For (p), FormWindowPath is bound to p. Both nil and a list of two or more
				// elements fail with the empty stream.
				if(exp != Compound.nil && exp.cdr == Compound.nil){
				    cframe = cframe.addBinding(new Binding(SymbolCatalog.FormWindowPath, exp.car));
					return cframe;
				}
				else
					return KStream.theEmptyStream;
		}	

		
		/// <summary>
		/// The constructor also binds RStringExpression in e to this instance, alongside any
		/// functor bound by DefineUnary.
		/// </summary>
		public UnaryArgConstructor(Environment e, Globals g): base(SymbolCatalog.FormGetFormName){env=e;globals=g;this.type=SymbolCatalog.RStringExpression; e.defineVariable(SymbolCatalog.RStringExpression,this);}
	}
}
