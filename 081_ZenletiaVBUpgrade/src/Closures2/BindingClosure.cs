/*
 * Implements two families of interpreter closures, each picking its behaviour by closureid. apply
 * runs the matching Bind method, which matches the argument list into a one-frame Frame, and then
 * evaluates the matching body in the captured environment extended by that frame. A Bind method
 * returns KStream.theEmptyStream when the arity does not fit, and apply then falls back on its exp
 * argument. Several bodies pass a fresh closure of the same class, built over the extended
 * environment, to a file-opening binding, so the inner closure later receives the port and can
 * still look up the outer bindings.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures2 {
[Serializable()]
public class BooleanClosure: ClosureAtom {
/// <summary>
/// Matches exactly one argument: exp must be non-nil with a nil cdr. So (5) binds the item symbol
/// to 5, while () or (5 6) yield the empty stream, which apply treats as a failed match.
/// </summary>
public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.ItemSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateTest(Environment env, Globals globals) {
{
Flowable __A_0__;
// Calls the number predicate binding with a one-element list holding the item, and turns any head
// other than FALSE into TRUE.
if (env.lookupVariable(Symbols.NumberPredicateSymbol).apply(env.lookupVariable(Symbols.ItemSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() != (Flowable)Globals.FALSE) {
Flowable __A_1__ = Globals.TRUE;
__A_0__ = __A_1__;}
else __A_0__ = Globals.FALSE;
return __A_0__;
}
}
public Flowable BindLeftOperand(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.ValSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateCondition(Environment env, Globals globals) {
{
Flowable __A_2__;
// When val satisfies the segment predicate, the result is whether eq holds between its segment
// length and PatternSymbols.SegmentLengthConstant. Otherwise it is TRUE only when eq holds for the
// list (nil val), and FALSE in every other case.
if (env.lookupVariable(Symbols.SegmentPredicateSymbol).apply(env.lookupVariable(Symbols.ValSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() != (Flowable)Globals.FALSE) if (env.lookupVariable(Symbols.EqSymbol).apply(env.lookupVariable(Symbols.SegmentLengthSymbol).apply(env.lookupVariable(Symbols.ValSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)PatternSymbols.SegmentLengthConstant).crossCons((Flowable)Compound.nil)), null, globals).getHead() != (Flowable)Globals.FALSE) {
Flowable __A_4__ = Globals.TRUE;
__A_2__ = __A_4__;}
else __A_2__ = Globals.FALSE;
else if (env.lookupVariable(Symbols.EqSymbol).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(Symbols.ValSymbol).crossCons((Flowable)Compound.nil)), null, globals).getHead() != (Flowable)Globals.FALSE) __A_2__ = Globals.TRUE;
else if (((Sexp)Globals.TRUE).getHead() != (Flowable)Globals.FALSE) {
Flowable __A_5__ = Globals.FALSE;
__A_2__ = __A_5__;}
else __A_2__ = Globals.FALSE;
return __A_2__;
}
}
public Flowable BindListArgument(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.FileNameSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 0: passes the bound file name and a BooleanClosure with id 1, built over this
/// extended environment, to the call-with-input-file binding, and returns whatever that call
/// yields.
/// </summary>
public Flowable EvaluateList(Environment env, Globals globals) {
return env.lookupVariable(Symbols.CallWithInputFileSymbol).apply(env.lookupVariable(Symbols.FileNameSymbol).crossCons(new BooleanClosure(1, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public Flowable BindOperand(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.PortSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 1: the port is the argument that the input-file binding in EvaluateList hands to the
/// closure, and read is applied to the one-element list holding it.
/// </summary>
public Flowable EvaluateOperand(Environment env, Globals globals) {
return env.lookupVariable(Symbols.ReadSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons((Flowable)Compound.nil), null, globals);
}
/// <summary>
/// Selects which Bind/Evaluate pair apply uses, and getcopy carries it over to the copy.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; only the environment reaches the base class.
/// </summary>
public BooleanClosure(int cid, Environment env, Globals globals): base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable expr1 = null;
Flowable bindings = null;
// Ids 0 to 3 are handled. Any other id leaves bindings null, so neither a body nor the fallback
// runs and apply returns null.
switch (closureid) {
case 1:
bindings = BindOperand(args, env, globals);
// Only a successful match evaluates a body, and that body resolves the new bindings through
// env.adjoin before the captured environment.
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateOperand(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 3:
bindings = BindFirstOperand(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateTest(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 2:
bindings = BindLeftOperand(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateCondition(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 0:
bindings = BindListArgument(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateList(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
}
// On an arity mismatch the exp argument decides the result. The CallXOperator symbol yields the
// empty stream, any other SymbolAtom is returned unchanged, and anything else, null included,
// throws OutOfTheLanguageException.
if (bindings == KStream.theEmptyStream) {
if (exp == Symbols.CallXOperatorSymbol) {
expr1 = KStream.theEmptyStream;
}
else {
if (exp is SymbolAtom) {
expr1 = exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
}
return expr1;
}
/// <summary>
/// Builds a closure with the same id over another environment, passing globals as null because the
/// constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new BooleanClosure(closureid, env, null);
}
}
[Serializable()]
public class BindingClosure: ClosureAtom {
public Flowable BindSubject(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.HyphenFileNameSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateSubject(Environment env, Globals globals) {
// Body for id 4: opens the bound file through call-with-output-file with an id 5 closure, which
// ignores the port it receives and returns PatternSymbols.ConstantResult.
return env.lookupVariable(Symbols.CallWithOutputFileSymbol).apply(env.lookupVariable(Symbols.HyphenFileNameSymbol).crossCons(new BindingClosure(5, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public Flowable BindValue(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.PortSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable GetConstantResult(Environment env, Globals globals) {
return PatternSymbols.ConstantResult;
}
/// <summary>
/// Requires a list of exactly two arguments: for ("out.txt" x), the hyphen file name binds to
/// "out.txt" and Exp binds to x. Any other length yields the empty stream.
/// </summary>
public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp.Length() == (2)) {
newFrame = newFrame.addBinding(new Binding(Symbols.HyphenFileNameSymbol, (Flowable)exp.car));
exp = (Compound)exp.cdr;
newFrame = newFrame.addBinding(new Binding(Symbols.ExpSymbol, (Flowable)exp.car));
exp = (Compound)exp.cdr;
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 2: the id 3 closure is built over the environment that already holds Exp. So when
/// call-with-output-file later applies it to a port, ConsOperands finds both Exp and the port.
/// </summary>
public Flowable EvaluatePairs(Environment env, Globals globals) {
return env.lookupVariable(Symbols.CallWithOutputFileSymbol).apply(env.lookupVariable(Symbols.HyphenFileNameSymbol).crossCons(new BindingClosure(3, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public Flowable BindOperandValue(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.PortSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable ConsOperands(Environment env, Globals globals) {
// Applies write to the list (exp port), with exp resolved through the environment captured from
// the outer id 2 call.
return env.lookupVariable(Symbols.WriteSymbol).apply(env.lookupVariable(Symbols.ExpSymbol).crossCons(env.lookupVariable(Symbols.PortSymbol).crossCons((Flowable)Compound.nil)), null, globals);
}
/// <summary>
/// Same two-argument match as BindPairArguments, but the second argument binds to the Expression
/// symbol, which EvaluateCombined reads later.
/// </summary>
public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp.Length() == (2)) {
newFrame = newFrame.addBinding(new Binding(Symbols.HyphenFileNameSymbol, (Flowable)exp.car));
exp = (Compound)exp.cdr;
newFrame = newFrame.addBinding(new Binding(Symbols.ExpressionSymbol, (Flowable)exp.car));
exp = (Compound)exp.cdr;
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 0: follows the same pattern as EvaluatePairs, but goes through call-with-append-file
/// and hands over an id 1 closure that formats the bound expression to the port.
/// </summary>
public Flowable EvaluateFirst(Environment env, Globals globals) {
return env.lookupVariable(Symbols.CallWithAppendFileSymbol).apply(env.lookupVariable(Symbols.HyphenFileNameSymbol).crossCons(new BindingClosure(1, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public Flowable BindFirstValue(Compound exp, Environment env, Globals globals) {
Frame newFrame = PairFrame.nil;
if (exp != (Compound)Compound.nil && exp.cdr == (object)Compound.nil) {
newFrame = newFrame.addBinding(new Binding(Symbols.PortSymbol, (Flowable)exp.car));
return newFrame;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateCombined(Environment env, Globals globals) {
// Passes the expression through fix-string-to-format first, then calls format with the port
// followed by that result.
return env.lookupVariable(Symbols.FormatSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons(env.lookupVariable(Symbols.FixStringToFormatSymbol).apply(env.lookupVariable(Symbols.ExpressionSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
}
public int closureid=0;
public BindingClosure(int cid, Environment env, Globals globals): base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable expr1 = null;
Flowable bindings = null;
// Ids 0 to 5 are handled. As in BooleanClosure, an unknown id leaves bindings null and apply
// returns null.
switch (closureid) {
case 5:
bindings = BindValue(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = GetConstantResult(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 3:
bindings = BindOperandValue(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = ConsOperands(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 1:
bindings = BindFirstValue(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateCombined(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 4:
bindings = BindSubject(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateSubject(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 2:
bindings = BindPairArguments(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluatePairs(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
case 0:
bindings = BindTwoArguments(args, env, globals);
if (bindings != KStream.theEmptyStream) {
expr1 = EvaluateFirst(env.adjoin((Frame)bindings.getHead()), globals);
}
break;
}
// Same fallback on exp as in BooleanClosure.apply, applied when the chosen Bind method rejects the
// arity.
if (bindings == KStream.theEmptyStream) {
if (exp == Symbols.CallXOperatorSymbol) {
expr1 = KStream.theEmptyStream;
}
else {
if (exp is SymbolAtom) {
expr1 = exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
}
return expr1;
}
/// <summary>
/// Copies keep closureid, so a copy placed over a different environment still runs the same body.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new BindingClosure(closureid, env, null);
}
}
}
