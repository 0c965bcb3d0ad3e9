/*
 * Builds a chain of fifty rule-call entries ahead of the result of BuildForms. BuildCallSequence
 * fixes the order of the marker symbols. ConsRuleCalls walks that array recursively and, for each
 * index, applies the function bound to ListStarSymbol to the symbol and a closure.
 * CreateRuleClosure picks that closure's class and position from the index alone, so reordering
 * the array changes which closure each symbol is paired with.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
public partial class MatrixExpressionBuilder : FileBase
{public Flowable BuildCallSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// The array position of each symbol is the index CreateRuleClosure uses to choose its closure, so
// entries must stay in this order.
Sexp[] symbols = new Sexp[] {
(Sexp)SerializableMarker.RuleSymbol01, (Sexp)SerializableMarker.RuleSymbol02, (Sexp)SerializableMarker.RuleSymbol03, (Sexp)SerializableMarker.RuleSymbol04,
(Sexp)SerializableMarker.RuleSymbol05, (Sexp)SerializableMarker.RuleSymbol06, (Sexp)SerializableMarker.RuleSymbol07, (Sexp)SerializableMarker.RuleSymbol08,
(Sexp)SerializableMarker.RuleSymbol09, (Sexp)SerializableMarker.RuleSymbol10, (Sexp)SerializableMarker.RuleSymbol11, (Sexp)SerializableMarker.RuleSymbol12,
(Sexp)SerializableMarker.RuleSymbol13, (Sexp)SerializableMarker.RuleSymbol14, (Sexp)SerializableMarker.RuleSymbol15, (Sexp)SerializableMarker.RuleSymbol16,
(Sexp)SerializableMarker.RuleSymbol17, (Sexp)SerializableMarker.RuleSymbol18, (Sexp)SerializableMarker.RuleSymbol19, (Sexp)SerializableMarker.RuleSymbol20,
(Sexp)SerializableMarker.RuleSymbol21, (Sexp)SerializableMarker.RuleSymbol22, (Sexp)SerializableMarker.RuleSymbol23, (Sexp)SerializableMarker.RuleSymbol24,
(Sexp)SerializableMarker.RuleSymbol25, (Sexp)SerializableMarker.RuleSymbol26, (Sexp)SerializableMarker.RuleSymbol27, (Sexp)SerializableMarker.RuleSymbol28,
(Sexp)SerializableMarker.RuleSymbol29, (Sexp)SerializableMarker.RuleSymbol30, (Sexp)SerializableMarker.RuleSymbol31, (Sexp)SerializableMarker.RuleSymbol32,
(Sexp)SerializableMarker.RuleSymbol33, (Sexp)SerializableMarker.RuleSymbol34, (Sexp)SerializableMarker.RuleSymbol35, (Sexp)SerializableMarker.RuleSymbol36,
(Sexp)SerializableMarker.RuleSymbol37, (Sexp)SerializableMarker.RuleSymbol38, (Sexp)SerializableMarker.RuleSymbol39, (Sexp)SerializableMarker.RuleSymbol40,
(Sexp)SerializableMarker.RuleSymbol41, (Sexp)SerializableMarker.RuleSymbol42, (Sexp)SerializableMarker.RuleSymbol43, (Sexp)SerializableMarker.RuleSymbol44,
(Sexp)SerializableMarker.RuleSymbol45, (Sexp)SerializableMarker.RuleSymbol46, (Sexp)SerializableMarker.RuleSymbol47, (Sexp)SerializableMarker.RuleSymbol48,
(Sexp)SerializableMarker.RuleSymbol49, (Sexp)SerializableMarker.RuleSymbol50 };
// Starting at zero makes the first symbol the head of the returned chain.
return ConsRuleCalls(env, globals, symbols, 0);
}
private Flowable ConsRuleCalls(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals, Sexp[] symbols, int index)
{
// Once every symbol has been consumed, the BuildForms result becomes the tail of the whole chain.
if (index == symbols.Length)
{
return BuildForms(env, globals);
}
// The argument is the two-element list (symbol closure), built back to front by consing onto nil.
var call = env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(symbols[index].crossCons(CreateRuleClosure(index, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
// The apply for this index runs before the recursive call, so the applies happen in index order
// and BuildForms runs only after the last one. Recursion depth equals the array length.
return call.crossCons(ConsRuleCalls(env, globals, symbols, index + 1));
}
private static Sexp CreateRuleClosure(int index, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// The slot within a group of four consecutive indices, from 0 to 3.
int position = index % 4;
// Each group of four consecutive indices shares one closure class. For example, index 37 gives
// group 9 and position 1, so a RelationClosure3 with position 1 is built.
switch (index / 4)
{
case 0: return (Sexp)new AlternateRelationClosure(position, env, globals);
case 1: return (Sexp)new RelationClosure2(position, env, globals);
case 2: return (Sexp)new AlternationClosure(position, env, globals);
case 3: return (Sexp)new SequenceClosure(position, env, globals);
case 4: return (Sexp)new PositionalArgumentSet04(position, env, globals);
case 5: return (Sexp)new PositionalArgumentSet05(position, env, globals);
case 6: return (Sexp)new AmbQueryClosure(position, env, globals);
case 7: return (Sexp)new AmbRuleClosure(position, env, globals);
case 8: return (Sexp)new QueryClosure4(position, env, globals);
case 9: return (Sexp)new RelationClosure3(position, env, globals);
case 10: return (Sexp)new RetractRuleClosure(position, env, globals);
case 11: return (Sexp)new AssertRuleClosure(position, env, globals);
// Indices 48 and 49 fall here as group 12, with positions 0 and 1. Any higher index would land
// here as well.
default: return (Sexp)new AmbRetryClosure2(position, env, globals);
}
}
}
}
