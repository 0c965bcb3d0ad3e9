/*
 * Matches an expression that is a by-reference assignable parameter whose looked-up type is a
 * fixed-length string type. smatch binds the expression under Ref in an empty frame through
 * BindMatch. FilterStream then runs TestPredicate in the environment extended by that frame, and
 * keeps the frame only when the result is not FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;




namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[System.Serializable]
public class FilterProperty: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
	/// <summary>
	/// An empty match stops at once. A single-element result passes the frame through unless it is
	/// FALSE. Any other result is flatmapped through call with label 0, which applies the same test
	/// to each element.
	/// </summary>
	public  Flowable FilterStream(Flowable matchresult, Environment env,Globals globals)
{
Flowable returnValue;
if (System.Object.ReferenceEquals(matchresult , KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
returnValue = EvaluateInEnvironment(env.adjoin((Frame) matchresult),globals);
if (System.Object.ReferenceEquals(returnValue , KStream.theEmptyStream))
{
returnValue = KStream.theEmptyStream;
} 
else
{
if (returnValue.isSingletonStream())
{
if (!(System.Object.ReferenceEquals(returnValue , Globals.FALSE)))
{
returnValue = matchresult;
} 
else
{
returnValue = KStream.theEmptyStream;
}
} 
else
{
// The state array carries the match frame so that call can return it for each element that is not
// FALSE.
returnValue = returnValue.flatmap((InternalFunction) new GenericInternalFunction(this,0, new object[] { matchresult }));
}
}

return returnValue;
}
	public  Flowable EvaluateInEnvironment(Environment env,Globals globals)
{
return TestPredicate(env ,globals);
}
	public  Flowable BindMatch(Sexp exp, Frame cframe, Environment env,Globals globals)
{
// Any other expression gives the empty stream, which FilterStream returns unchanged.
if (AMHelper.isType(Symbols.Vb6AssignableParamByRef ,exp ,env ,globals))
{
cframe = cframe.addBinding(new Binding(Symbols.Ref, (Flowable)exp));
} 
else
{
return KStream.theEmptyStream;
}return cframe;
}
	public  Flowable TestPredicate(Environment env,Globals globals)
{
// Applies the GetType executor from the symbol table to a one-element list holding the bound Ref
// value, and takes the head of the result as the type expression.
Sexp sexecexp = MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Flowable)Compound.nil), null, globals).getHead();
Flowable matchresult= null;
Frame frame77= PairFrame.nil;
// Only whether MatchType returns the empty stream matters here; the frame it returns is discarded.
if (!(System.Object.ReferenceEquals((matchresult = MatchType(sexecexp, PairFrame.nil,env,globals)) , KStream.theEmptyStream)))
{
return Globals.TRUE;
}
matchresult = PairFrame.nil;
return Globals.FALSE;
}
	public  Flowable MatchType(Sexp expr, Frame cframe, Environment env,Globals globals)
{
if (!AMHelper.isType(Symbols.VbToFixlenStringType ,expr ,env ,globals))
{
return KStream.theEmptyStream;
}return cframe;
}
	/// <summary>
	/// Continuation for the flatmap in FilterStream, where state[0] is the original match frame;
	/// any label other than 0 returns null.
	/// </summary>
	public override  Flowable call(int label , object[] state , Sexp  arg)
{
Flowable cframe = null;
switch (label)
{
case 0: 
if (!(System.Object.ReferenceEquals(arg , Globals.FALSE)))
{
cframe = (Flowable)state[0];
} 
else
{
return KStream.theEmptyStream;
}
break;
}
return cframe;
}
	public  FilterProperty(Environment e,Globals g)
{
env = e;
globals = g;
type = Symbols.VbAssignableParamByRefToFixedLengthString;
// Defining this instance under its type symbol lets later lookups of that symbol in the
// environment find this matcher.
env.defineVariable(Symbols.VbAssignableParamByRefToFixedLengthString , this);
}
	public override  Flowable smatch(Sexp exp, Environment env,Globals globals)
{
Flowable returnValue= null;
Frame _cframe_= PairFrame.nil;
returnValue = FilterStream((((BindMatch(exp , _cframe_ , env , globals)))), env,globals);
return returnValue;
}
}
}
