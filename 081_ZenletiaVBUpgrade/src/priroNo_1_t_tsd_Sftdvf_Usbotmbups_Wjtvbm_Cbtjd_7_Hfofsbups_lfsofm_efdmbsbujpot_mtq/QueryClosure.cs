/*
 * Matches the argument list against one of four patterns, chosen by closureid, and evaluates a
 * branch when it matches. Each test method returns either a Frame of bindings or the empty stream.
 * On a match, apply extends the closure's environment with that frame and runs a branch method.
 * The branch looks up a function in that environment and applies it to a one-element argument
 * list, which is built once and cached in SexpressionConstants. Patterns 0 and 1 bind IncVarSize
 * to the first argument, and the branch reads it back to choose between two cached lists. Pattern
 * 1 also routes work through call, using flatmap with labels 0 and 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    [System.Serializable()]
    public class QueryClosure : ClosureAtom {
        /// <summary>
        /// Selects the pattern and branch pair in apply; the switch there handles the values 0 to
        /// 3, and getcopy carries this value over to the copy.
        /// </summary>
        public int closureid = 0;
        
        public QueryClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {            Flowable result=null;			Flowable res =null ;switch(this.closureid){
			case 3:res = TestTrueFrame(args,env,globals);if(res != KStream.theEmptyStream){
			result = ApplyCachedArgs(env.adjoin((Frame)res.getHead()),globals);
			}
			break;
case 2:res = TestFalseFrame(args,env,globals);if(res != KStream.theEmptyStream){
			result = ApplyNilArgs(env.adjoin((Frame)res.getHead()),globals);
			}
			break;
case 1:res = BindFirstArg(args,env,globals);if(res != KStream.theEmptyStream){
			// Under CallXOperator, every frame the match yields is passed through call label 1,
			// giving a stream of branch results; otherwise only the first frame is used.
			if(exp != KeywordSymbols.CallXOperator){
result = ApplyBranch(env.adjoin((Frame)res.getHead()),globals);
			}
			else
			{result = res.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
			}
			}
			break;
case 0:res = CheckBinaryPattern(args,env,globals);if(res != KStream.theEmptyStream){
result = ApplyAlternateBranch(env.adjoin((Frame)res.getHead()),globals);
			}
			break;}
			// On a failed match, a CallXOperator call yields the empty stream, a symbol expression
			// is returned unchanged, and any other expression raises OutOfTheLanguageException.
			if(res== KStream.theEmptyStream){
if(exp == KeywordSymbols.CallXOperator){
result = KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom){
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}
        
        /// <summary>
        /// Keeps the same closureid but binds the copy to the given environment; passing null
        /// globals is harmless because the constructor never reads that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure(this.closureid, env, null);
        }

        public Flowable TestTrueFrame(Compound args,Environment env,Globals globals)
{
    
                    // Succeeds with an empty frame, binding nothing, only when args holds exactly
                    // one element equal to Globals.TRUE: (TRUE) matches, but () and (TRUE TRUE) do
                    // not.
                    Frame join = PairFrame.nil;
    if(args != Compound.nil && args.cdr == Compound.nil && args.car.equalp(Globals.TRUE)){
    return join;
}
                return KStream.theEmptyStream;              
  
    }             

        public Flowable TestFalseFrame(Compound args,Environment env,Globals globals)
{
    
                    // Same shape as TestTrueFrame, but the single element must equal
                    // Globals.FALSE.
                    Frame join = PairFrame.nil;
    if(args != Compound.nil && args.cdr == Compound.nil && args.car.equalp(Globals.FALSE)){
    return join;
}
                return KStream.theEmptyStream;              
  
    }             

        public Flowable ApplyNilArgs(Environment env,Globals globals)
{
    
                // Calls the function bound to ULongType with an empty argument list.
                return env.lookupVariable(KeywordSymbols.ULongType).apply(Compound.nil, null, globals);
  
    }               

        public Flowable ApplyCachedArgs(Environment env,Globals globals)
{
    
                Flowable function = env.lookupVariable(KeywordSymbols.UserTypeType);
                // The argument list is created on first use and kept in a static field, so every
                // instance and call reuses the same Compound.
                if(SexpressionConstants.CachedCompound03 == null){
                    SexpressionConstants.CachedCompound03 = new Compound(SexpressionConstants.NullableUInt64VbType, Compound.nil);
                }
                return function.apply(SexpressionConstants.CachedCompound03, null, globals);
  
    }               

        public Flowable SelectFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
{ 
    
                // Passes cframe through unchanged only when exp equals Globals.TRUE; anything else
                // rejects the match.
                if(!exp.equalp(Globals.TRUE)) return KStream.theEmptyStream;
                return cframe;  
    }             

        public Flowable ApplyBranch(Environment env,Globals globals)
{ 
    Flowable res;
                // IncVarSize holds the first argument bound during matching; any value other than
                // Globals.FALSE selects the Int64 list, so a first argument of TRUE applies
                // UserTypeType to CachedCompound04, while FALSE uses CachedCompound10.
                if(env.lookupVariable(KeywordSymbols.IncVarSize).getHead() !=Globals.FALSE){ 
                     if(SexpressionConstants.CachedCompound04 == null){
                         SexpressionConstants.CachedCompound04 = new Compound(SexpressionConstants.NullableInt64Type, Compound.nil);
                     }
                     res =  env.lookupVariable(KeywordSymbols.UserTypeType).apply(SexpressionConstants.CachedCompound04,null, globals);
                }
                else {
                     if(SexpressionConstants.CachedCompound10 == null){
                         SexpressionConstants.CachedCompound10 = new Compound(SexpressionConstants.NullableInt32Type, Compound.nil);
                     }
                     res = env.lookupVariable(KeywordSymbols.UserTypeType).apply(SexpressionConstants.CachedCompound10,null, globals);
                }
                
                return res;             
  
    }

        public Flowable CheckBinaryPattern(Compound exp,Environment env,Globals globals)
{
    
                  Frame join = PairFrame.nil;
            // Requires exactly two arguments, with the second equal to TRUE: (x TRUE) matches and
            // binds IncVarSize to x, while (x FALSE) or (x) fail.
            if (exp.Length() == 2) {
                join =join.addBinding(new Binding(KeywordSymbols.IncVarSize, exp.car));
                exp = exp.cdr;
                if(!exp.car.equalp(Globals.TRUE)){       
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;  
            
                return join;  
                }      
                return KStream.theEmptyStream;  
  
    }               
 
        public Flowable ApplyAlternateBranch(Environment env,Globals globals)
{ 
    Flowable res;
                // Same choice as in ApplyBranch, but between the two Vb-suffixed cached lists.
                if(env.lookupVariable(KeywordSymbols.IncVarSize).getHead() !=Globals.FALSE){ 
                     if(SexpressionConstants.CachedCompound05 == null){
                         SexpressionConstants.CachedCompound05 = new Compound(SexpressionConstants.NullableInt64VbType, Compound.nil);
                     }
                     res =  env.lookupVariable(KeywordSymbols.UserTypeType).apply(SexpressionConstants.CachedCompound05,null, globals);
                }
                else {
                     if(SexpressionConstants.CachedCompound12 == null){
                         SexpressionConstants.CachedCompound12 = new Compound(SexpressionConstants.NullableInt32VbType, Compound.nil);
                     }
                     res = env.lookupVariable(KeywordSymbols.UserTypeType).apply(SexpressionConstants.CachedCompound12,null, globals);
                }
                
                return res;              
  
    }

        public Flowable BindFirstArg(Compound exp,Environment env,Globals globals)
{
    
                 Frame join = PairFrame.nil;
// Accepts exactly two arguments: the first is bound to IncVarSize, and the second must equal TRUE
// via SelectFrame before ContinueMatch filters the frame.
if (exp != Compound.nil)
                {
               join =join.addBinding(new Binding(KeywordSymbols.IncVarSize, exp.car));
               exp = exp.cdr;
               }
else
    {
        return KStream.theEmptyStream;
    }
if (exp == Compound.nil || exp.cdr != Compound.nil)
    {
        return KStream.theEmptyStream;; 
    }
else
    {
        return ContinueMatch(SelectFrame(exp.car,join,env, globals), env, globals);
        }              
  
    }               

        public Flowable LookupJoinSymbol(Environment env,Globals globals)
{
    
                return env.lookupVariable(KeywordSymbols.GenerateCsharp);
  
    }               
 
        public Flowable ContinueMatch(Flowable matchresult,Environment env,Globals globals)
{
    Flowable result;
                // An empty stream here means SelectFrame rejected the second argument.
                if(matchresult == KStream.theEmptyStream) return  KStream.theEmptyStream;
                result = null;
                // GenerateCsharp is read in the environment extended by the new frame. A singleton
                // result other than FALSE keeps the frame, while FALSE drops it. A multi-element
                // stream goes through call label 0, yielding the frame once per element that is
                // not FALSE.
                result =   LookupJoinSymbol(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream) {
                    result = KStream.theEmptyStream;
                } else if (result.isSingletonStream()) {
                    if (result != Globals.FALSE) {
                        result = matchresult;
                    }
                    else 
                    result = KStream.theEmptyStream;
                }
                else{
                    result = result.flatmap(new GenericInternalFunction(this,0,new object[] { matchresult }));
                }
                return result;    
  
    }
        
        public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result=null;
			switch(label){
case 1:
// The extended environment is stored in the static InternalFunction.addjoinresult before the
// branch runs; state[0] is the globals packed by apply.
InternalFunction.addjoinresult =env.adjoin((Frame)arg.getHead());
    result = ApplyBranch(InternalFunction.addjoinresult,  (Globals)state[0]);
    break;
case 0:{
		       // state[0] is the frame packed by ContinueMatch, returned once for each non-FALSE
		       // value of GenerateCsharp.
		       if(arg!= Globals.FALSE){
				result=(Flowable)state[0];
					}
              else {
                  return KStream.theEmptyStream;
              }				
				}break;}               

               return result;
    }
}}
