/*
 * Matches an expression that is of either the PixelsToTwipsXRefSymbol type or the
 * PixelsToTwipsYRefSymbol type, the symbols registered by the two single-atom matchers. MatchForm
 * tries the X test directly and wraps the Y test in a GenericPromise with label 0, then
 * interleaves the two result streams. The promise comes back through call, which unpacks its saved
 * state into MatchPixelsToTwipsY. Neither branch adds bindings, so success is the incoming frame.
 */
namespace Zenletia.VBUpgrade.Closures7
{ 
    [System.Serializable]
    public class LastForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

    /// <summary>
    /// original holds the incoming frame so that the Y branch, run later through the promise,
    /// starts from the same frame as the X branch. Interleaving merges results from both
    /// alternatives.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame original=cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolT0;boolT0 = null;boolT0 = MatchPixelsToTwipsX(exp,cframe,env,globals);return boolT0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,original,env,globals));}
    /// <summary>
    /// Succeeds with cframe unchanged only when AMHelper reports exp as having the Y-ref type.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPixelsToTwipsY(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsYRefSymbol,exp,env,globals)){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}return cframe;}
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPixelsToTwipsX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsXRefSymbol,exp,env,globals)){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}return cframe;}
    /// <summary>
    /// The state array follows the order given to the GenericPromise constructor: exp, frame,
    /// environment, globals. Label 0 is the only label created here, and arg is not used.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;switch(label){case 0:retVal=MatchPixelsToTwipsY((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;}return retVal;}
    /// <summary>
    /// Registers this instance under PixelsToTwipsRefSymbol, which is also its type.
    /// </summary>
    public LastForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g){this.env=e;this.globals=g;this.type=RuleSymbols.PixelsToTwipsRefSymbol;this.env.defineVariable(RuleSymbols.PixelsToTwipsRefSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;retVal=MatchForm(exp,cframe,env,globals);return retVal;}}
}
