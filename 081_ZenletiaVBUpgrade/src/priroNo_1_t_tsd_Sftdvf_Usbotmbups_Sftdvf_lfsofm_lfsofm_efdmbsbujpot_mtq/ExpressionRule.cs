/*
 * Matches an expression against three types and produces one empty frame for each type it belongs
 * to. smatch calls InterleaveMatch, which runs the RNumber check and interleaves it with a
 * GenericPromise labelled 1. call with label 1 runs the RIdentifier check and interleaves it with
 * a promise labelled 0, which runs the RExpression check. Each promise carries exp, the frame, env
 * and globals in slots 0 to 3, the order the casts in call rely on. The constructor registers the
 * instance under RRangeExpression.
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
public class  ExpressionRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
 /// <summary>
 /// Example: an exp that is an RIdentifier and an RExpression but not an RNumber gives an empty
 /// first stream and two copies of the frame from the later alternatives; an exp of none of the
 /// three types gives the empty stream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fstream = null;
{
fstream = this.CheckThirdType(exp, cframe, env, globals);
 // aframe is the same frame as cframe and is stored in state[1] for the label 1 callback.
 return fstream.interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1,new object[] 
{exp,aframe,env,globals}));
}
}
 /// <summary>
 /// Last alternative: returns cframe unchanged when exp is an RExpression, else the empty stream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckHeadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!AMHelper.isType(ParserSymbols.RExpression,exp,env,globals))
{
 return KStream.theEmptyStream;
}
return cframe;
}
 /// <summary>
 /// Middle alternative, reached through label 1: the same test against RIdentifier.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckSecondType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!AMHelper.isType(ParserSymbols.RIdentifier,exp,env,globals))
{
 return KStream.theEmptyStream;
}
return cframe;
}
 /// <summary>
 /// First alternative: the same test against RNumber; none of the three checks adds a binding.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckThirdType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!AMHelper.isType(ParserSymbols.RNumber,exp,env,globals))
{
 return KStream.theEmptyStream;
}
return cframe;
}
 /// <summary>
 /// Dispatches the promises. Label 1 continues the chain to the RIdentifier check and label 0 ends
 /// it with the RExpression check; arg is not read, and any other label gives null.
 /// </summary>
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retVal = null;
{
switch (label)
{
case 1: 
// The state values are passed on in the same slots, so the label 0 step sees the same exp, frame,
// env and globals.
retVal = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.CheckSecondType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))))).interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,new object[] 
{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
break;
case 0: 
retVal = this.CheckHeadType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
break;
}
return retVal;
}
}
 /// <summary>
 /// Defines this instance in e under RRangeExpression, the same symbol stored as its type.
 /// </summary>
 public ExpressionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
this.env=(e);
this.globals=(g);
this.type=(ParserSymbols.RRangeExpression);
this.env.defineVariable(ParserSymbols.RRangeExpression,this);
}
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
{
result = this.InterleaveMatch(exp, cframe, env, globals);
 return result;
}
}
}
}
