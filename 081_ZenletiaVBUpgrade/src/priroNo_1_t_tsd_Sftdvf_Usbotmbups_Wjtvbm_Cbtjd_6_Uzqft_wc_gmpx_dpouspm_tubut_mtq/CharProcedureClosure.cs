/*
 * Defines two statement kinds, each a TypeConstructor that matches an argument list and installs
 * three methods as closures. Building an instance registers it under PredefinedStatement in the
 * given environment. On an uninitialized environment, execbody then defines GetStr, Lprint and
 * ToRes, each bound to a closure whose closureid selects which Eval method apply runs. The
 * closures look up StatementName and ConditionSymbol, the names that match binds. The second
 * kind's ToRes translates both parts, then splits the condition's segment into messages and a
 * final statement, and rebuilds the result with DoOperator and SeqOperator.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
/// <summary>
/// Closure for the one-argument kind; closureid 0, 1 and 2 select GetStr, Lprint and ToRes as set
/// up in execbody, and any other id makes apply return null.
/// </summary>
[Serializable]
public class CharProcedureClosure : ClosureAtom
{
 public Flowable EvalToRes(Environment env, Globals globals) {
 // Applies DoOperator to a three-element list: ToResArrow applied to (StatementName),
 // InfinitOperator applied to no arguments, and FALSE.
 return env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(
     VbSymbolAtoms.StatementName).crossCons(Compound.nil), null, globals).crossCons(
     env.lookupVariable(VbSymbolAtoms.InfinitOperator).apply(Compound.nil, null, globals).
     crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals);
 }
 public Flowable EvalLprint(Environment env, Globals globals) {
 return VisualBasicTokens.DoAtom;
 }
 public Flowable EvalGetStr(Environment env, Globals globals) {
 return VisualBasicTokens.BlankPlaceholderAtom;
 }
 public int closureid = 0;
 public CharProcedureClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
 /// <summary>
 /// The methods take no arguments, so a nil args list runs the chosen Eval method in env extended
 /// by an empty frame. Any other args leaves the empty stream in frm, and exp then decides the
 /// result: CallXOperator yields the empty stream, another symbol is returned unchanged, and
 /// anything else throws OutOfTheLanguageException.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Flowable result = null;
 Flowable frm = null;
 switch (closureid) {
 case 2:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalToRes(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 case 1:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalLprint(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 case 0:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalGetStr(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 }
 if (frm == KStream.theEmptyStream) {
 if (exp == VbSymbolAtoms.CallXOperator) {
 result = KStream.theEmptyStream;
 } else if (exp is SymbolAtom) {
 result = exp;
 } else
 throw new OutOfTheLanguageException(exp);
 }
 return result;
 }
 /// <summary>
 /// Keeps the same method id but binds it to another environment; globals is passed as null because
 /// the constructor does not use it.
 /// </summary>
 public override ClosureAtom getcopy(Environment env) {
 return new CharProcedureClosure(closureid, env, null);
 }
}
[Serializable]
public class CharProcedure : TypeConstructor
{
 public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
 return env.defineVariable(functor, new CharProcedure(env, globals));
 }
 public override void execbody(Environment env, Globals globals) {
 // Methods are defined only while env is uninitialized, so running execbody again on that
 // environment adds nothing.
 if (!env.IsInitialized()) {
 {
 env.defineMethod(VbSymbolAtoms.GetStr, new CharProcedureClosure(0, env, globals));
 }
 {
 env.defineMethod(VbSymbolAtoms.Lprint, new CharProcedureClosure(1, env, globals));
 }
 {
 env.defineMethod(VbSymbolAtoms.ToRes, new CharProcedureClosure(2, env, globals));
 }
 }
 }
 /// <summary>
 /// Accepts exactly one argument: (x) binds StatementName to x, while nil or a longer list gives
 /// the empty stream, meaning no match.
 /// </summary>
 public override Flowable match(Compound exp, Environment env, Globals globals) {
 Frame frm = PairFrame.nil;
 if (exp != Compound.nil && exp.cdr == Compound.nil) {
 {
 frm = frm.addBinding(new Binding(VbSymbolAtoms.StatementName, exp.car));
 }
 return frm;
 }
 return KStream.theEmptyStream;
 }
 public CharProcedure(Environment e, Globals g) : base(
     VbSymbolAtoms.DoMarker)
 {
 env = e;
 globals = g;
 type = VbSymbolAtoms.PredefinedStatement;
 // Construction itself binds PredefinedStatement in e to this instance, so Define performs that
 // binding as well as binding functor.
 e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
 }
}

/// <summary>
/// Closure for the statement-plus-condition kind; closureid selects the method as in
/// CharProcedureClosure, and call resumes the segment search that MatchSegmentFrom defers.
/// </summary>
[Serializable]
public class NumberProcedureClosure : ClosureAtom
{
 /// <summary>
 /// Both translations must be stored before MatchPartialResult runs, because the match methods read
 /// them back by name; only the head of each forced stream is used later.
 /// </summary>
 public Flowable EvalToRes(Environment env, Globals globals) {
 ((Sexp)env.defineVariable(VbSymbolAtoms.PartialResult, env.lookupVariable(
     VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(
     VbSymbolAtoms.ConditionSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();

 ((Sexp)env.defineVariable(VbSymbolAtoms.TranslatedStatement, env.lookupVariable(
     VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(
     VbSymbolAtoms.StatementName).crossCons(Compound.nil), null, globals))).forceAllSolutions();

 return MatchPartialResult(env, globals);
 }
 /// <summary>
 /// If the head of PartialResult is a segment, the first split's bindings for Messages and
 /// VbDoConditionStatement are added and matching moves on to TranslatedStatement. Otherwise the
 /// result is DoOperator applied to (TranslatedStatement PartialResult).
 /// </summary>
 public Flowable MatchPartialResult(Environment env, Globals globals) {
 Sexp sexp = env.lookupVariable(VbSymbolAtoms.PartialResult).getHead();
 Flowable result = null;
 Frame cframe = PairFrame.nil;
 if (((result=MatchSegment(sexp, cframe, env, globals)) != KStream.theEmptyStream)) {
 {
 env = env.adjoin((Frame)result.getHead());
 }
 return MatchTranslatedStatement(env, globals);
 }
 result = PairFrame.nil;
 env = env.adjoin((Frame)result.getHead());
 return env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(
     VbSymbolAtoms.TranslatedStatement).crossCons(env.lookupVariable(
     VbSymbolAtoms.PartialResult).crossCons(Compound.nil)), null, globals);
 }
 /// <summary>
 /// When TranslatedStatement is a SeqOperator form with one argument s, s is unwrapped, so the new
 /// sequence is s followed by the Messages elements rather than a nested sequence. Otherwise the
 /// whole translated statement comes first. Either way, DoOperator receives the sequence and
 /// VbDoConditionStatement.
 /// </summary>
 public Flowable MatchTranslatedStatement(Environment env, Globals globals) {
 Sexp sexp = env.lookupVariable(VbSymbolAtoms.TranslatedStatement).getHead();
 Flowable result = null;
 Frame cframe = PairFrame.nil;
 if (((result=MatchSeqOperator(sexp, cframe, env, globals)) != KStream.theEmptyStream)) {
 {
 env = env.adjoin((Frame)result.getHead());
 }
 return env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(
     VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(
     VbSymbolAtoms.StatementSequence).crossCons(env.lookupVariable(
     VbSymbolAtoms.Messages).crossAppend(Compound.nil)), null, globals).crossCons(
     env.lookupVariable(
     VbSymbolAtoms.VbDoConditionStatement).crossCons(Compound.nil)), null, globals);
 }
 result = PairFrame.nil;
 env = env.adjoin((Frame)result.getHead());
 return env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(
     VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(
     VbSymbolAtoms.TranslatedStatement).crossCons(env.lookupVariable(
     VbSymbolAtoms.Messages).crossAppend(Compound.nil)), null, globals).crossCons(
     env.lookupVariable(
     VbSymbolAtoms.VbDoConditionStatement).crossCons(Compound.nil)), null, globals);
 }
 public Flowable MatchSeqOperator(Sexp exp, Frame cframe, Environment env
     , Globals globals) {
 // wfeFunctorCheckExpression returns null unless exp has SeqOperator as its functor; in that case
 // its argument list is matched.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(
     exp, VbSymbolAtoms.SeqOperator)) != null) {
 return MatchSeqArgs(((Compound)exp).cdr,
     cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env
     , Globals globals) {
 // Exactly one argument is allowed, and it becomes StatementSequence.
 if (exp != Compound.nil && exp.cdr == Compound.nil) {
 cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementSequence, exp.car));
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env
     , Globals globals) {
 if (exp is SegmentAtom) {
 return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),
 cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env
     , Globals globals) {
 return MatchSegmentFrom(exp, exp, cframe, env, globals);
 }
 /// <summary>
 /// Walks the segment one element per pass, trying each split into a prefix bound to Messages and a
 /// rest. The SegmentAtom in the frame is the same object that setEnd advances, so the binding
 /// follows the split. For (a b c), the tail test fails at (a b c) and at (b c) and succeeds at
 /// (c), giving Messages over a b and VbDoConditionStatement c. An empty segment never matches.
 /// </summary>
 public Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env
     , Globals globals) {
 Frame ictx = cframe;
 Flowable result = null;
 SegmentAtom segatom = new SegmentAtom(iseg, exp);
 cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages, segatom));
 while(exp != Compound.nil) {
 var flagflow = !((result=MatchSegmentTail(exp, cframe, env, globals)) == KStream.theEmptyStream);
 if (flagflow) {
 // Later splits come lazily: the promise reaches call with label 0, which restarts from exp.cdr
 // with the untouched frame ictx, so this split's bindings do not carry over. In the (a b c) case
 // it resumes at nil, fails, and leaves one solution.
 return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, ictx, env, globals }));
 }
 exp = exp.cdr;
 segatom.setEnd(exp);
 }
 return MatchSegmentTail(exp, cframe, env, globals);
 }
 public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env
     , Globals globals) {
 // Succeeds only when exactly one element remains, binding it as the statement that ends the
 // segment.
 if (exp != Compound.nil && exp.cdr == Compound.nil) {
 cframe = cframe.addBinding(new Binding(VbSymbolAtoms.VbDoConditionStatement, exp.car));
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 public Flowable EvalLprint(Environment env, Globals globals) {
 return VisualBasicTokens.DoAtom;
 }
 public Flowable EvalGetStr(Environment env, Globals globals) {
 return VisualBasicTokens.BlankPlaceholderAtom;
 }
 /// <summary>
 /// state holds exp, iseg, ictx, env and globals in the order MatchSegmentFrom packs them; any
 /// other label returns null.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg) {
 Flowable result = null;
 switch(label) {
  case 0: {
 result = MatchSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
 }
 break;
 }
 return result;
 }
 public int closureid = 0;
 public NumberProcedureClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Flowable result = null;
 Flowable frm = null;
 switch (closureid) {
 case 2:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalToRes(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 case 1:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalLprint(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 case 0:
 if (args == Compound.nil) {
 frm = PairFrame.nil;
 result = EvalGetStr(env.adjoin((Frame)frm.getHead()), globals);
 } else {
 frm = KStream.theEmptyStream;
 }
 break;
 }
 if (frm == KStream.theEmptyStream) {
 if (exp == VbSymbolAtoms.CallXOperator) {
 result = KStream.theEmptyStream;
 } else if (exp is SymbolAtom) {
 result = exp;
 } else
 throw new OutOfTheLanguageException(exp);
 }
 return result;
 }
 public override ClosureAtom getcopy(Environment env) {
 return new NumberProcedureClosure(closureid, env, null);
 }
}
[Serializable]
public class NumberProcedure : TypeConstructor
{
 public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
 return env.defineVariable(functor, new NumberProcedure(env, globals));
 }
 public override void execbody(Environment env, Globals globals) {
 if (!env.IsInitialized()) {
 {
 env.defineMethod(VbSymbolAtoms.GetStr, new NumberProcedureClosure(0, env, globals));
 }
 {
 env.defineMethod(VbSymbolAtoms.Lprint, new NumberProcedureClosure(1, env, globals));
 }
 {
 env.defineMethod(VbSymbolAtoms.ToRes, new NumberProcedureClosure(2, env, globals));
 }
 }
 }
 /// <summary>
 /// Needs exactly two elements: the first is bound to StatementName, and the second is bound to
 /// ConditionSymbol only if it has type VbDoCondition. Any other length, or a second element of
 /// another type, gives no match.
 /// </summary>
 public override Flowable match(Compound exp, Environment env, Globals globals) {
 Frame frm = PairFrame.nil;
 if (exp.Length() == 2) {
 frm = frm.addBinding(new Binding(VbSymbolAtoms.StatementName , exp.car));
 {
 exp = exp.cdr;
 }
 if (AMHelper.isType(VbSymbolAtoms.VbDoCondition, exp.car, env, globals)) {
 frm = frm.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol, exp.car));
 {
 exp = exp.cdr;
 }
 return frm;
 }
 return KStream.theEmptyStream;
 }
 return KStream.theEmptyStream;
 }
 public NumberProcedure(Environment e, Globals g) : base(
     VbSymbolAtoms.DoMarker)
 {
 env = e;
 globals = g;
 type = VbSymbolAtoms.PredefinedStatement;
 // As in CharProcedure, construction binds PredefinedStatement in e to this instance.
 e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
 }
}
}
