/*
 * Matches an expression of type RConstructorType, then keeps the match only when a chain of two
 * environment functions, applied to that expression, yields a value other than FALSE. smatch binds
 * the expression to TypeSymbol in a fresh frame. EvaluateAndFlatten adjoins that frame to the
 * environment so BuildCrossProduct can look the value up. The results of the call chain are then
 * filtered through call with label 0. The constructor registers the instance in the environment
 * under RNumericOrEnumType, a symbol NullRule also defines.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {

[Serializable]
public class  CrossProductRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
 /// <summary>
 /// Turns the frame from BindHeadIfMatch into the rule's result. No frame gives an empty stream;
 /// otherwise the frame is returned once for each non-FALSE value the call chain yields, so a lone
 /// FALSE drops the match.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateAndFlatten(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  instream;
// BindHeadIfMatch returns either this empty stream or a frame, so past this check the cast to
// Frame below holds.
if (matchresult == KStream.theEmptyStream)
{
 return KStream.theEmptyStream;
}
instream = null;
// Adjoining the frame makes the TypeSymbol binding visible to the lookups in BuildCrossProduct.
instream = this.BuildCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
if (instream == KStream.theEmptyStream)
{
instream = KStream.theEmptyStream;
}
else
{
// A singleton result is tested directly: a single FALSE gives the empty stream, and any other
// single value gives back the frame.
if (instream.isSingletonStream())
{
if (instream != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
instream = matchresult;
}
else
{
instream = KStream.theEmptyStream;
}
}
else
{
// For several results, call with label 0 maps each FALSE to the empty stream and every other value
// to the frame held in state[0], and flatmap joins them.
instream = instream.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,new object[] 
{matchresult}));
}
}
 return instream;
}
 /// <summary>
 /// Looks up TypeSymbol, which holds the matched expression, and passes it via crossCons with
 /// Compound.nil to the function bound to RescueArrowAmp. That result is passed the same way to the
 /// function bound to IsEnum, whose stream is returned.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 return env.lookupVariable(ParserSymbols.IsEnum).apply(env.lookupVariable(ParserSymbols.RescueArrowAmp).apply(env.lookupVariable(ParserSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
 /// <summary>
 /// Succeeds with cframe extended by TypeSymbol bound to exp when exp is of type RConstructorType;
 /// otherwise returns the empty stream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindHeadIfMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (AMHelper.isType(ParserSymbols.RConstructorType,exp,env,globals))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TypeSymbol,exp));
}
else
{
 return KStream.theEmptyStream;
}
 return cframe;
}
 /// <summary>
 /// Callback for the GenericInternalFunction built in EvaluateAndFlatten; label 0 is the only case,
 /// and any other label returns null.
 /// </summary>
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retVal = null;
switch (label)
{
case 0: 
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
retVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else
{
 return KStream.theEmptyStream;
}
break;
}
 return retVal;
}
 /// <summary>
 /// Stores env and globals, sets the rule's type and defines the instance in e under that same
 /// symbol, so construction changes the environment.
 /// </summary>
 public CrossProductRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
this.env=(e);
this.globals=(g);
this.type=(ParserSymbols.RNumericOrEnumType);
this.env.defineVariable(ParserSymbols.RNumericOrEnumType,this);
}
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
result = this.EvaluateAndFlatten(this.BindHeadIfMatch(exp, cframe, env, globals), env, globals);
 return result;
}
}
}
