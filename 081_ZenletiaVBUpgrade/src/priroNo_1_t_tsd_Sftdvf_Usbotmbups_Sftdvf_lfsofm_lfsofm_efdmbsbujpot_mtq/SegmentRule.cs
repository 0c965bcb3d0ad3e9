/*
 * Matches any form headed by DefList and binds everything after the head to Rest as one
 * SegmentAtom, so argument lists of any length, including empty, succeed with one frame. smatch
 * starts from an empty frame and MatchFunctorSegment checks the head. BindAllSegment hands the
 * argument list to BindSegmentOnly, which makes the binding. The constructor registers the
 * instance under RVariableDeclaration, the symbol PairedSegmentRule also defines.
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
public class  SegmentRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
 /// <summary>
 /// A null from wfeFunctorCheckExpression, meaning exp has no DefList head, is the only path to the
 /// empty stream in this rule.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefList)) != null)
{
 return this.BindAllSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
}
else
{
 return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Example: arguments (a b c) give Rest bound to a segment over (a b c), and no arguments give a
 /// segment over Compound.nil.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindAllSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 return this.BindSegmentOnly(exp, exp, cframe, env, globals);
}
 /// <summary>
 /// The segment runs from exp to Compound.nil, covering every item after the head; the extended
 /// frame is the single result.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
 /// <summary>
 /// Defines this instance in e under RVariableDeclaration, the same symbol stored as its type.
 /// </summary>
 public SegmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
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
result = this.MatchFunctorSegment(exp, cframe, env, globals);
 return result;
}
}
}
}
