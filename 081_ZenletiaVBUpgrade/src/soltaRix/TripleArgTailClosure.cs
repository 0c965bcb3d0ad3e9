namespace Zenletia.VBUpgrade.soltaRix
{
        using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
        using Zenletia.Kablok.Runtime.evaluator;
        using Zenletia.Kablok.Runtime.evaluator.streams;
        using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
        using Zenletia.Kablok.Runtime.evaluator.environments;
        using Zenletia.Kablok.Runtime.exceptions;
    [System.SerializableAttribute()]
	public class TripleArgTailClosure : ClosureAtom
{            
		    public Flowable RunWithTriple(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.FormGridCellResult).apply((env.lookupVariable(SymbolCatalog.Grid).crossCons((env.lookupVariable(SymbolCatalog.I).crossCons((env.lookupVariable(SymbolCatalog.J).crossCons(Compound.nil)))))), null, globals);}
		public Flowable RunWithEmptyArgs(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil, null, globals);}

		    public int closureid = 0;
            public TripleArgTailClosure(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


				/// <summary>
				/// An id other than 0 or 1 returns null. For ids 0 and 1, a non-empty args list
				/// gives the empty stream with CallxOperator, echoes another symbol, or throws for
				/// anything else.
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
				/// The copy is a fresh closure with the same id, tied to env.
				/// </summary>
				public override ClosureAtom getcopy(Environment env){
					return new TripleArgTailClosure(closureid, env, null);
				}	

		}
}
