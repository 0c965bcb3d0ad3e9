/*
 * Creates a runtime type, named by AmpModeSeqApp, that keeps one value in TypeKeyword and exposes
 * four methods on it through LookupClosure. LookupType's constructor binds itself to VbFileMode,
 * and its execbody installs the closures once per environment before resetting TypeKeyword from
 * the AmpInteger procedure. Each closure dispatches on closureid, matches the argument list, and
 * runs a helper in its captured environment with the matched frame adjoined; mismatches are
 * settled by the call expression.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	
	[Serializable()]
	public class LookupClosure : ClosureAtom {
        public Flowable InvokeLookupProcedure(Environment env, Globals globals) 
        {
            // ToRes body: applies the ColonVbModeSeqApp procedure to no arguments with a null
            // expression and returns its result unchanged.
            return env.lookupVariable(VbSymbols.ColonVbModeSeqApp).apply(Compound.nil,null,globals);
        }
        public Flowable ReadCurrentLookup(Environment env, Globals globals) 
        {
            // GetTypeSymbol body: returns the current TypeKeyword value, which stays the
            // AmpInteger result until a SetType call replaces it.
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        public Flowable BindLookupArgument(Compound exp,Environment env, Globals globals) 
        {
            Frame res_Env = PairFrame.nil; 
            // Exactly one argument is required: exp.cdr is nil only for a one-element list.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                res_Env = res_Env.addBinding(new Binding(VbSymbols.NewType,exp.car));
                return res_Env;
            }
            return KStream.theEmptyStream;
        }
        public Flowable StoreLookupResult(Environment env, Globals globals) 
        {
            return env.setVariable(VbSymbols.TypeKeyword,env.lookupVariable(VbSymbols.NewType));
        }
        public Flowable ReturnLookupConstant(Environment env, Globals globals) 
        {
            // GetStr body: ignores state and returns VbKeywordAtoms.EmptyString.
            return VbKeywordAtoms.EmptyString;
        }
        
		public int closureid = 0; 
		public LookupClosure(int cid, Environment env, Globals globals)
          : base(env) 
		{
		    closureid = cid;
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
		     Flowable result = null;
             Flowable result_env = null;
             switch (closureid) {
             case 3:
                 if(args == Compound.nil)
                 {
                     result_env = PairFrame.nil;
                     result = InvokeLookupProcedure(env.adjoin(result_env.getHead()),globals);
                 }
                 else
                 {
                     result_env = KStream.theEmptyStream;
                 }
			 break;
             case 2:
                 if(args == Compound.nil)
                 {
                     result_env = PairFrame.nil;
                     result = ReadCurrentLookup(env.adjoin(result_env.getHead()),globals);
                 }
                 else
                 {
                     result_env = KStream.theEmptyStream;
                 }
			 break;
             case 1:
                 // SetType path: for args (v) the frame binds NewType to v, the adjoined
                 // environment exposes it, and StoreLookupResult copies v into TypeKeyword; with
                 // zero or two arguments nothing is stored.
                 result_env = BindLookupArgument(args, env, globals);
                 if(result_env != KStream.theEmptyStream)
                 {
                    result = StoreLookupResult(env.adjoin(result_env.getHead()), globals);
                 }
			 break;
             case 0:
             if(args == Compound.nil)
                {
                    result_env = PairFrame.nil;
                    result = ReturnLookupConstant(env.adjoin(result_env.getHead()),globals);
                }
                else
                {
                    result_env = KStream.theEmptyStream;
                }
			break;
			
            }
			// Reached only after an argument mismatch; an unknown closureid never reaches here,
			// since result_env stays null and apply returns null.
			if (result_env == KStream.theEmptyStream){
                if(exp == VbSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if(exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // A non-symbol call expression has no fallback value, so the mismatch is
                    // raised as an OutOfTheLanguageException.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
      public override ClosureAtom getcopy(Environment env) {
        // Copy keeps the id but closes over the given environment; globals is unused by the
        // constructor.
        return new LookupClosure(closureid,env, null);
      }
	}
	[Serializable()]
	public class LookupType : TypeConstructor {
        public static Flowable DefineLookupType(SymbolAtom functor,Environment env, Globals globals) {
            return env.defineVariable(functor,new LookupType(env, globals));
        }
    public override void execbody(Environment env, Globals globals) {
      if (!env.IsInitialized()){
        env.defineMethod(VbSymbols.GetStr,new LookupClosure(0, env, globals));
        env.defineMethod(VbSymbols.SetType, new LookupClosure(1, env, globals));
        env.defineMethod(VbSymbols.GetTypeSymbol, new LookupClosure(2, env, globals));
        env.defineMethod(VbSymbols.ToRes, new LookupClosure(3, env, globals));
      }
        // Runs on every execbody call, not just the first, so re-executing the body resets the
        // stored value.
        env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil,null,globals));
        }
	  	
        public override Flowable match(Compound exp, Environment env, Globals globals) {        
            Frame result_env= PairFrame.nil;
            if(exp == Compound.nil)
            {
              // An empty frame signals success for the zero-argument constructor call.
              return result_env;
            }
            return KStream.theEmptyStream;
        }
        
        public LookupType(Environment e, Globals g) 
          : base(VbSymbols.AmpModeSeqApp) {
        env = e;globals=g;
        type = VbSymbols.VbFileMode;
        // Binds VbFileMode to this instance in the constructor's environment, beside whatever
        // functor DefineLookupType binds.
        e.defineVariable(VbSymbols.VbFileMode,this);
      }
	}
}
