/*
 * Implements four small interpreted closures, chosen by `closureid`, that work on a stack variable
 * held in the captured environment. `apply` checks the argument count, binds any single argument
 * in a fresh frame and runs the matching body. RunLoop and StepLoop pop the first element of the
 * stack into FirstValue. UpdateAccumulator pushes an element, and CheckAndStep reads the head only
 * when the stack is long enough. InitCounter forwards one argument to MigratePopup. All of them
 * share the environment variables named in SymbolCatalog, so each closure sees what the others
 * last wrote.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Exp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
[Serializable]
public class BootstrapClosure : ClosureAtom {
public Flowable RunLoop(Environment env, Globals globals){
// FirstValue starts as InitialValue, so if the stack is empty, the returned value is InitialValue.
env.defineVariable(SymbolCatalog.FirstValue, VisualBasicNameTable.InitialValue).forceAllSolutions();
Flowable aux;
	 // The result is inverted: aux becomes FALSE when the stack is empty and TRUE otherwise. Only
	 // a non-empty stack reaches StepLoop.
	 if ((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Exp)((object)Exp.nil)), null, globals).getHead() != Globals.FALSE))
	 {
	Flowable aux2 = Globals.FALSE;
	aux = aux2;
	}
	else
	aux = Globals.TRUE; 
if ((aux.getHead() != Globals.FALSE)) {
StepLoop(env, globals).forceAllSolutions();}
else{
// The argument list for the message is built on first use and cached in the name table, so later
// calls reuse the same list.
env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((object)VisualBasicNameTable.EmptyArgumentsMessageArgs != null ? VisualBasicNameTable.EmptyArgumentsMessageArgs : VisualBasicNameTable.EmptyArgumentsMessageArgs = new Exp(VisualBasicNameTable.EmptyArgumentsMessage, Exp.nil)), null, globals).forceAllSolutions();}
return env.lookupVariable(SymbolCatalog.FirstValue);}

public Flowable StepLoop(Environment env, Globals globals){
// The head must be read before the stack is replaced by its rest, because the second step
// overwrites the value the first one reads.
env.setVariable(SymbolCatalog.FirstValue, env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Exp)((object)Exp.nil)), null, globals)).forceAllSolutions();
return env.setVariable(SymbolCatalog.WithExpressionStack, env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Exp)((object)Exp.nil)), null, globals));}

/// <summary>
/// A call with exactly one argument gives a frame binding Element. A call with zero or several
/// arguments gives the empty stream, which `apply` treats as an arity mismatch.
/// </summary>
public Flowable BuildArgumentFrame(Exp exp, Environment env, Globals globals){
Frame bindings = PairFrame.nil;
	 if (((exp != Exp.nil) && (exp.cdr == Exp.nil)))
	 {
	bindings = bindings.addBinding(new Binding(SymbolCatalog.Element, exp.car));
	return bindings;}
else{
return KStream.theEmptyStream;}}

public Flowable UpdateAccumulator(Environment env, Globals globals){
// Element is consed in front, and the current stack is spliced after it with crossAppend rather
// than nested as one argument. Segment's result becomes the new stack.
return env.setVariable(SymbolCatalog.WithExpressionStack, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Element).crossCons(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossAppend((Exp)((object)Exp.nil))), null, globals));}

public Flowable CheckAndStep(Environment env, Globals globals){
	 // The body proceeds only when SegmentLength(stack) >= MinimumLength. A shorter stack goes to
	 // FinishLoop instead of reading its head.
	 if ((env.lookupVariable(SymbolCatalog.GreaterOrEqualOp).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Exp)((object)Exp.nil)), null, globals).crossCons(((Sexp)VisualBasicNameTable.MinimumLength).crossCons((Exp)((object)Exp.nil))), null, globals).getHead() == Globals.FALSE))
	 {
	return FinishLoop(env, globals);}
else{
return env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Exp)((object)Exp.nil)), null, globals);}}

public Flowable FinishLoop(Environment env, Globals globals){
	 env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((object)VisualBasicNameTable.ShortSegmentMessageArgs != null ? VisualBasicNameTable.ShortSegmentMessageArgs : VisualBasicNameTable.ShortSegmentMessageArgs = new Exp(VisualBasicNameTable.ShortSegmentMessage, Exp.nil)), null, globals).forceAllSolutions();
	// After the error is reported, the call still yields a value: IdTag applied to the cached
	// ShortSegmentTag argument list.
	return env.lookupVariable(SymbolCatalog.IdTag).apply(((object)VisualBasicNameTable.ShortSegmentTagArgs != null ? VisualBasicNameTable.ShortSegmentTagArgs : VisualBasicNameTable.ShortSegmentTagArgs = new Exp(VisualBasicNameTable.ShortSegmentTag, Exp.nil)), null, globals);}

public Flowable BuildCountFrame(Exp exp, Environment env, Globals globals){
Frame bindings = PairFrame.nil;
	 if (((exp != Exp.nil) && (exp.cdr == Exp.nil)))
	 {
	bindings = bindings.addBinding(new Binding(SymbolCatalog.Menu, exp.car));
	return bindings;}
else{
return KStream.theEmptyStream;}}

public Flowable InitCounter(Environment env, Globals globals){
// MigratePopup receives four arguments in order: the bound Menu, nil, and InitialValue twice.
return env.lookupVariable(SymbolCatalog.MigratePopup).apply(env.lookupVariable(SymbolCatalog.Menu).crossCons(((Sexp)((Exp)((object)Exp.nil))).crossCons(((Sexp)VisualBasicNameTable.InitialValue).crossCons(((Sexp)VisualBasicNameTable.InitialValue).crossCons((Exp)((object)Exp.nil))))), null, globals);}

/// <summary>
/// Selects which body `apply` runs: 0 is InitCounter, 1 is CheckAndStep, 2 is UpdateAccumulator and
/// 3 is RunLoop.
/// </summary>
public int closureid = 0; 
public BootstrapClosure(int cid, Environment env, Globals globals) : base(env){
closureid = cid;}

public override Flowable apply(Exp args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable aux = null;
switch (closureid) {
case 3: if ((args == Exp.nil)) {
	 Flowable aux2 = PairFrame.nil;
	aux = aux2;
	// Zero-argument bodies still run in a new, empty frame adjoined to the captured environment.
	result = RunLoop(this.env.adjoin((Frame)((object)aux.getHead())), globals);}
else {
	aux = KStream.theEmptyStream;}
break;
case 2: aux = BuildArgumentFrame(args, this.env, globals);
if (aux != KStream.theEmptyStream) {
	result = UpdateAccumulator(this.env.adjoin((Frame)((object)aux.getHead())), globals);}
break;
case 1: if ((args == Exp.nil)) {
	 Flowable aux2 = PairFrame.nil;
	aux = aux2;
	result = CheckAndStep(this.env.adjoin((Frame)((object)aux.getHead())), globals);}
else {
	aux = KStream.theEmptyStream;}
break;
case 0: aux = BuildCountFrame(args, this.env, globals);
if (aux != KStream.theEmptyStream) {
	result = InitCounter(this.env.adjoin((Frame)((object)aux.getHead())), globals);}
break;
}
	 // The empty stream here means the arguments did not fit. The fallback then depends on `exp`:
	 // CallXOperator yields no result, any other symbol is returned as it is, and anything else
	 // throws.
	 if ((aux == KStream.theEmptyStream))
	 {
	if ((exp == SymbolCatalog.CallXOperator)) {
		result = KStream.theEmptyStream;}
	else
	if ((exp is SymbolAtom)) {
		result = exp;}
	else {
		throw new OutOfTheLanguageException(exp);}
}
return result;}

public override ClosureAtom getcopy(Environment env){
// The copy keeps the same `closureid` but captures the given environment. The constructor does not
// use the `globals` argument, so passing null has no effect on the copy.
return new BootstrapClosure(closureid, env, null);}
}
}
