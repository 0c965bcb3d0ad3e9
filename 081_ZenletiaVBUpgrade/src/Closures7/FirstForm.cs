/*
 * Mirrors the X-atom matcher, but for PixelsToTwipsYAtom. smatch starts from the empty PairFrame
 * and MatchForm checks the expression against IdOpSymbol. MatchArgument then requires the argument
 * list to hold that single atom. Success returns the frame unchanged; failure returns
 * KStream.theEmptyStream.
 */
namespace Zenletia.VBUpgrade.Closures7
{ 
    [System.Serializable]
    public class FirstForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

    /// <summary>
    /// The helper returns null on failure. A non-null result is treated as a Compound whose cdr
    /// holds the arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdOpSymbol))!= null){return MatchArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// Exactly one argument is allowed. For example, (PixelsToTwipsYAtom) succeeds, while an empty
    /// list, an extra element, or a different first atom each give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){bool boolT0;boolT0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp(RuleStrings.PixelsToTwipsYAtom);if(!boolT0){return cframe;}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// Registers the instance under PixelsToTwipsYRefSymbol, which is also its type, so type checks
    /// against that symbol can reach it.
    /// </summary>
    public FirstForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g){this.env=e;this.globals=g;this.type=RuleSymbols.PixelsToTwipsYRefSymbol;this.env.defineVariable(RuleSymbols.PixelsToTwipsYRefSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;retVal=MatchForm(exp,cframe,env,globals);return retVal;}}
}
