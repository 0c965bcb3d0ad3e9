/*
 * Implements four rule-language procedures in one closure type, selected by closureid. Each apply
 * call checks the argument list, binds any argument in a new frame over the closure environment,
 * and runs a body that calls other procedures looked up by symbol. The closureid 2 body chains
 * three equality tests through flatmap. Each step is a GenericInternalFunction carrying a label,
 * the environment and the globals, and it comes back through call to the matching ContinueAfter
 * method. Globals.FALSE means false, and KStream.theEmptyStream means no match.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq 
{ 
[Serializable()]
public class StringProcedure : ClosureAtom
{
    /// <summary>
    /// Defines PrjType from GetProjectType called with no arguments, forcing all solutions so the
    /// variable is settled before the test. If the head of IsClassFromCompServer on
    /// CurrentModuleName is FALSE, it returns FALSE; otherwise it returns IsEqual of PrjType and
    /// ActivexExe.
    /// </summary>
    public Flowable EvaluateCurrentModuleIsExe( Environment env, Globals globals ) 
    {
        ((Sexp)env.defineVariable( LispSymbols.PrjType, env.lookupVariable( LispSymbols.GetProjectType ).apply( Compound.nil, null, globals ) )).forceAllSolutions( );
        return env.lookupVariable( LispSymbols.IsClassFromCompServer ).apply( env.lookupVariable( LispSymbols.CurrentModuleName ).crossCons( Compound.nil ), null, globals ).getHead( ) == Globals.FALSE ? Globals.FALSE : env.lookupVariable( LispSymbols.IsEqual ).apply( env.lookupVariable( LispSymbols.PrjType ).crossCons( env.lookupVariable( LispSymbols.ActivexExe ).crossCons( Compound.nil ) ), null, globals );
    }
    public Flowable MatchProjectNameArgs( Compound exp, Environment env, Globals globals ) 
    {
        Frame frame = PairFrame.nil;
        // Only a one-element list matches: (a) binds PrjName to a, while () and (a b) return the
        // empty stream, which apply treats as no match.
        if( exp == Compound.nil || exp.cdr != Compound.nil )
            return KStream.theEmptyStream;
        frame = frame.addBinding( new Binding( LispSymbols.PrjName, (Flowable)exp.car ) );
        return frame;
    }
    public Flowable EvaluateGlobalVarsCheck( Environment env, Globals globals ) 
    {
        ((Sexp)env.defineVariable( LispSymbols.PrjType, env.lookupVariable( LispSymbols.GetProjectType ).apply( env.lookupVariable( LispSymbols.PrjName ).crossCons( Compound.nil ), null, globals ) )).forceAllSolutions( );
        ((Sexp)env.defineVariable( LispSymbols.GlbVar, env.lookupVariable( LispSymbols.HasGlobalVarsCheck ).apply( env.lookupVariable( LispSymbols.PrjName ).crossCons( Compound.nil ), null, globals ) )).forceAllSolutions( );
        // Runs only when the head of IsFeatureEnabled is not FALSE. The ActivexDll comparison
        // feeds label 2, which starts an or-chain over ActivexDll, ActivexExe and ActivexControl.
        // A FALSE head from the chain gives FALSE; any other result returns the GlbVar value
        // defined above.
        if( env.lookupVariable( LispSymbols.IsFeatureEnabled ).getHead( ) != Globals.FALSE )
            return env.lookupVariable( LispSymbols.IsEqual ).apply( env.lookupVariable( LispSymbols.PrjType ).crossCons( env.lookupVariable( LispSymbols.ActivexDll ).crossCons( Compound.nil ) ), null, globals ).flatmap( new GenericInternalFunction( this, 2, new object[] { env, globals } ) ).getHead( ) == Globals.FALSE ? Globals.FALSE : env.lookupVariable( LispSymbols.GlbVar );
        return Globals.FALSE;
    }
    public Flowable ContinueAfterActivexDll( Sexp arg, Environment env, Globals globals ) 
    {
        // The condition must be symbolic; anything else raises UnknownErrorException.
        if( !( arg.symbolicP() ) ) throw new UnknownErrorException("Condition not reducible to constant");
        // A non-FALSE result ends the chain with that value; FALSE moves on to the ActivexExe test
        // under label 1.
        if( arg != Globals.FALSE )
            return arg;
        return env.lookupVariable( LispSymbols.IsEqual ).apply( env.lookupVariable( LispSymbols.PrjType ).crossCons( env.lookupVariable( LispSymbols.ActivexExe ).crossCons( Compound.nil ) ), null, globals ).flatmap( new GenericInternalFunction( this, 1, new object[] { env, globals } ) );
    }
    public Flowable ContinueAfterActivexExe( Sexp arg, Environment env, Globals globals ) 
    {
        if( !( arg.symbolicP() ) ) throw new UnknownErrorException("Condition not reducible to constant");
        if( arg != Globals.FALSE )
            return arg;
        // Last comparison, continued under label 0.
        return env.lookupVariable( LispSymbols.IsEqual ).apply( env.lookupVariable( LispSymbols.PrjType ).crossCons( env.lookupVariable( LispSymbols.ActivexControl ).crossCons( Compound.nil ) ), null, globals ).flatmap( new GenericInternalFunction( this, 0, new object[] { env, globals } ) );
    }
    public Flowable ContinueAfterActivexControl( Sexp arg, Environment env, Globals globals ) 
    {
        if( !( arg.symbolicP() ) ) throw new UnknownErrorException("Condition not reducible to constant");
        if( arg != Globals.FALSE )
            return arg;
        // Reached only when all three project-type comparisons gave FALSE.
        return Globals.FALSE;
    }
    public Flowable EvaluateIsPrjFromCompServer( Environment env, Globals globals ) 
    {
        return env.lookupVariable( LispSymbols.IsPrjFromCompServer ).apply( env.lookupVariable( LispSymbols.ProjectNameGlobal ).crossCons( Compound.nil ), null, globals );
    }
    public Flowable MatchClassTypeArgs( Compound exp, Environment env, Globals globals ) 
    {
        Frame frame = PairFrame.nil;
        if( exp == Compound.nil || exp.cdr != Compound.nil )
            return KStream.theEmptyStream;
        // Beyond the one-argument rule, the argument must pass AMHelper.isType for VbUserType, or
        // there is no match.
        if( !( AMHelper.isType( LispSymbols.VbUserType, (Sexp)exp.car, env, globals ) ) )
            return KStream.theEmptyStream;
        frame = frame.addBinding( new Binding( LispSymbols.ClassType, (Flowable)exp.car ) );
        return frame;
    }
    public Flowable EvaluateIsClassFromCompServer( Environment env, Globals globals ) 
    {
        // Applies the result of MUtils.the_sexecuting for GetCompleteName and SymbolTableGlobal to
        // ClassType, then passes that value as the single argument to IsClassFromCompServer.
        return env.lookupVariable( LispSymbols.IsClassFromCompServer ).apply( MUtils.the_sexecuting( LispSymbols.GetCompleteName, env.lookupVariable( LispSymbols.SymbolTableGlobal ) ).apply( env.lookupVariable( LispSymbols.ClassType ).crossCons( Compound.nil ), null, globals ).crossCons( Compound.nil ), null, globals );
    }
    public int closureid = 0;
    /// <summary>
    /// globals is not stored, which is why getcopy can pass null for it.
    /// </summary>
    public StringProcedure(int cid , Environment env, Globals globals ) : base ( env ) 
    {
        closureid = cid;
    }
    public override Flowable apply( Compound args , Flowable exp, Globals globals ) 
    {
        Flowable outFlow = null;
        Flowable frameflow = null;
        // Cases 3 and 1 accept only an empty list and bind nothing. Cases 2 and 0 take their frame
        // from the matching methods. Every body runs in env adjoined with that frame, so the
        // variables it defines stay local to the call.
        switch( closureid )
        {
            case 3:  if( args == Compound.nil )
                {
                    frameflow = PairFrame.nil;
                    outFlow = EvaluateCurrentModuleIsExe( env.adjoin( (Frame)frameflow.getHead( ) ), globals );
                }
                else
                    frameflow = KStream.theEmptyStream;
                break;
            case 2:  frameflow = MatchProjectNameArgs( args, env, globals );
                if( frameflow != KStream.theEmptyStream )
                    outFlow = EvaluateGlobalVarsCheck( env.adjoin( (Frame)frameflow.getHead( ) ), globals );
                break;
            case 1:  if( args == Compound.nil )
                {
                    frameflow = PairFrame.nil;
                    outFlow = EvaluateIsPrjFromCompServer( env.adjoin( (Frame)frameflow.getHead( ) ), globals );
                }
                else
                    frameflow = KStream.theEmptyStream;
                break;
            case 0:  frameflow = MatchClassTypeArgs( args, env, globals );
                if( frameflow != KStream.theEmptyStream )
                    outFlow = EvaluateIsClassFromCompServer( env.adjoin( (Frame)frameflow.getHead( ) ), globals );
                break;
        }
        // Handles an argument mismatch. If exp is CallXOperator, the empty stream is returned so
        // the caller sees no solution. A symbol exp is returned unchanged, and any other exp
        // raises OutOfTheLanguageException.
        if( frameflow == KStream.theEmptyStream )
        {
            if( exp == LispSymbols.CallXOperator )
                return KStream.theEmptyStream;
            if( exp is SymbolAtom )
                return exp;
            throw new OutOfTheLanguageException( exp );
        }
        return outFlow;
    }
    public override ClosureAtom getcopy( Environment env ) 
    {
        // The copy keeps closureid but binds to the given environment.
        return new StringProcedure( closureid, env ,null);
    }
    public override Flowable call( int label, object[] state, Sexp arg ) 
    {
        Flowable result = null;
        // Labels match those given to GenericInternalFunction in the flatmap calls; state holds
        // the environment and globals packed there, in that order.
        switch (label) 
        {
            case 2: result = ContinueAfterActivexDll(arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 1: result = ContinueAfterActivexExe(arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 0: result = ContinueAfterActivexControl(arg, (Environment)state[0], (Globals)state[1]);
                break;
        }
        return result;
    }
}
} 
