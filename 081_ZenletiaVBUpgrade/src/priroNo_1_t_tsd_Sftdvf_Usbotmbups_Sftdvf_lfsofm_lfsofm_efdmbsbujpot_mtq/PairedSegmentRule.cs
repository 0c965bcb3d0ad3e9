/*
 * Matches a form headed by Def whose arguments are a first item, a type and any remaining items,
 * and returns one frame binding them. smatch starts from an empty frame and MatchPairedForm checks
 * the head. BindPairedArgs walks the argument list, binding Ident and Tipo, and BindSegmentTail
 * binds the rest to S0 as a SegmentAtom. A missing first or second argument, or a second one that
 * is not an RType, yields the empty stream. The constructor registers the instance under
 * RVariableDeclaration, a symbol SegmentRule also defines.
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
public class  PairedSegmentRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
 /// <summary>
 /// A null from wfeFunctorCheckExpression means exp is not a Def form, and the match fails;
 /// otherwise the cdr of the returned Compound is passed on.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchPairedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Def)) != null)
{
 return this.BindPairedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
}
else
{
 return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Example: for (x T a) with T of type RType, binds Ident to x and Tipo to T, then passes (a) on.
 /// For (x T) the rest is Compound.nil and still matches; (x) or an empty list fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindPairedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// The first item is bound to Ident with no type check.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ident,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
exp = exp.cdr;
}
else
{
 return KStream.theEmptyStream;
}
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// The second item must be an RType; the step past it below runs only after the check passes.
if (AMHelper.isType(ParserSymbols.RType,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,env,globals))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Tipo,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
}
else
{
 return KStream.theEmptyStream;
}
exp = exp.cdr;
}
else
{
 return KStream.theEmptyStream;
}
 return this.BindSegmentTail(exp, exp, cframe, env, globals);
}
 /// <summary>
 /// Binds S0 to a SegmentAtom running from exp to Compound.nil, covering every remaining item, and
 /// returns the extended frame as the single result.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
 /// <summary>
 /// Defines this instance in e under RVariableDeclaration, the same symbol stored as its type.
 /// </summary>
 public PairedSegmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
this.env=(e);
this.globals=(g);
this.type=(ParserSymbols.RVariableDeclaration);
this.env.defineVariable(ParserSymbols.RVariableDeclaration,this);
}
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
{
result = this.MatchPairedForm(exp, cframe, env, globals);
 return result;
}
}
}
}
