/*
 * Defines a form whose match step always succeeds and binds the whole argument list as one segment
 * under SymbolCatalog.Fields. AppendArgsConstructor registers itself under
 * SymbolCatalog.RObjectExpression when built, and its execbody installs two AppendArgsClosure
 * methods. Closure id 0 goes under ExpressionType and id 1 under ResTo. A closure called with an
 * empty args list runs its body. Id 1 passes the Fields value to the function bound to
 * FormGetFieldValueResult, and id 0 calls ObjectTypeKey with no arguments.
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
	public class AppendArgsClosure : ClosureAtom
{            
		    public Flowable RunWithAppend(Environment env, Globals globals){
			// Fields holds a SegmentAtom built by MatchSegment, so it is joined with crossAppend,
			// where the one-element forms use crossCons.
			return env.lookupVariable(SymbolCatalog.FormGetFieldValueResult).apply(env.lookupVariable(SymbolCatalog.Fields).crossAppend(Compound.nil), null, globals);}
		public Flowable RunWithEmptyArgs(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil, null, globals);}

		    /// <summary>
		    /// Selects the branch in apply; execbody only ever passes 0 or 1. Any other value
		    /// matches no case, leaves aux and result null, and makes apply return null.
		    /// </summary>
		    public int closureid = 0;
            public AppendArgsClosure(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


				/// <summary>
				/// A body runs only when args is exactly Compound.nil. Otherwise aux is set to the
				/// empty stream and the fallback below decides the result.
				/// </summary>
				public override Flowable apply(Compound args, Flowable exp, Globals globals){	    
					Flowable result = null;
					Flowable aux = null;            
					switch(closureid){
							case 1:
								if (args==Compound.nil){
									aux =PairFrame.nil;
									result = RunWithAppend(env.adjoin((Frame)aux.getHead()), globals);									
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
						// With CallxOperator as exp, the result is the empty stream; any other
						// symbol is returned as is. A null or non-symbol exp throws
						// OutOfTheLanguageException, because null fails the is-test.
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
				/// Keeps closureid but binds the copy to the given env. Passing null globals is
				/// harmless because the constructor never reads that argument.
				/// </summary>
				public override ClosureAtom getcopy(Environment env){
					return new AppendArgsClosure(closureid, env, null);
				}	

		}
	    
	    [System.SerializableAttribute()]
	    public class AppendArgsConstructor : TypeConstructor {
            public static Flowable DefineAppendArgs(SymbolAtom functor,Environment env, Globals globals){
			   return env.defineVariable(functor,new AppendArgsConstructor(env,globals));
		}	    
		    
		/// <summary>
		/// The IsInitialized check stops the two methods from being defined again in an environment
		/// that already reports itself initialized.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
				if (!env.IsInitialized()){
                    env.defineMethod(SymbolCatalog.ExpressionType, new AppendArgsClosure(0,env, globals));
                    env.defineMethod(SymbolCatalog.ResTo, new AppendArgsClosure(1,env, globals));
				}
		}
			
		public override Flowable match(Compound exp, Environment env, Globals globals){
				  Frame cframe = PairFrame.nil;
					return MatchSegment(exp,exp,cframe,env,globals);
		}	

		/// <summary>
		/// Ignores iseg and env and never returns the empty stream, so even a nil exp matches, with
		/// Fields bound to an empty segment.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
					
					return cframe = cframe.addBinding(new Binding(SymbolCatalog.Fields, new SegmentAtom(exp, Compound.nil)));
		
		}
		
		/// <summary>
		/// Building the constructor also defines RObjectExpression in e as this instance, so
		/// DefineAppendArgs leaves the object bound under both that name and functor.
		/// </summary>
		public AppendArgsConstructor(Environment e, Globals g): base(SymbolCatalog.FormGetFieldValue){env=e;globals=g;this.type=SymbolCatalog.RObjectExpression; e.defineVariable(SymbolCatalog.RObjectExpression,this);}
	}
}
