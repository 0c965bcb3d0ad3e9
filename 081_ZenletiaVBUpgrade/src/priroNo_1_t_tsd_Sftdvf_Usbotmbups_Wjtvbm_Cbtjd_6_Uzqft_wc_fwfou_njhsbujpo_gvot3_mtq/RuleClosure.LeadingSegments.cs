/*
 * Implements the matching and rewriting steps of a pattern-rule closure as small methods over lazy
 * solution streams (Flowable). A match step takes an expression and a frame and returns the frame
 * itself as a single solution, KStream.theEmptyStream for failure, or a stream built with flatmap
 * or interleave over numbered GenericInternalFunction or GenericPromise continuations that call
 * back into this class. Segment steps bind a SegmentAtom marking a start and end in a list, and a
 * later step reads it back to compare a string's characters against it. Other methods evaluate by
 * applying functions looked up in the environment, check symbolic conditions, and overwrite
 * environment variables.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
/// <summary>
/// Matches a leading segment that runs from iseg through every element of exp, where no element may
/// equal SyntaxConstants.z1138055. The SegmentAtom is bound first with its end at the current exp,
/// then its end is advanced after each accepted element. It is the same object held by the binding,
/// so the frame sees the final extent. If any element equals the constant, m138120 is reached with
/// a non-nil list and the match fails.
/// </summary>
public Flowable m138124(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable bindingvs = null;
Frame cframex = cframe;
SegmentAtom segVar_3055 = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, (Flowable)segVar_3055));
while (exp != Compound.nil) {
// z1138119 tests the element against cframex, but the segment binding lives only in cframe.
if ((bindingvs = z1138119( exp.car,cframex,env,globals))!= KStream.theEmptyStream){
exp = exp.cdr;
// With a single solution the loop continues in place. With several, the rest of the list is handed
// to continuation 13 for each solution, and the loop ends here.
if(bindingvs.isSingletonStream()){
cframex = (Frame)bindingvs.getHead();}
else{
return  bindingvs.flatmap(new GenericInternalFunction(this, 13,exp,iseg,env,globals));}} else {
// exp is non-nil on this branch, so m138120 yields the empty stream.
return m138120(exp,cframe,env,globals);}
segVar_3055.setEnd(exp);
}
// The loop leaves only when exp is nil, so this returns cframe carrying the segment binding.
return m138120(exp,cframe,env,globals);}
/// <summary>
/// Negation as failure: the element is accepted, returning the frame, only when m138122 finds no
/// match.
/// </summary>
public Flowable z1138119(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(m138122(exp,cframe,env,globals)!= KStream.theEmptyStream) {
return KStream.theEmptyStream;}
return cframe;
}
/// <summary>
/// Succeeds only when nothing of the list is left unconsumed.
/// </summary>
public Flowable m138120(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;}
return KStream.theEmptyStream;
}
/// <summary>
/// Compares by equalp, so a structurally equal expression counts as a match, not only the same
/// object.
/// </summary>
public Flowable m138122(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(SyntaxConstants.z1138055)) {
return KStream.theEmptyStream;}
return cframe;
}
/// <summary>
/// forceAllSolutions runs the chosen branch eagerly so that its variable assignments are made
/// before the result is built. The branch is picked by whether the first solution of the z1137969
/// call, passed through continuation 12, is Globals.FALSE.
/// </summary>
public Flowable m138100(Environment env, Globals globals) {
((env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138113.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 12,env,globals)).getHead() == Globals.FALSE)? z1138101(env,globals):z1138105(env,globals)).forceAllSolutions();
// Builds and applies m137822 with three arguments: z1137817 of m137814 of m138114 applied to
// (z1137783, z1138115, m137784); z1137835 applied to m137824; and the value of m137834.
return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137817).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))),null,globals);}
/// <summary>
/// A non-symbolic value throws. FALSE goes on to a further z1137969 call, continued by 11. Any
/// other symbol is returned unchanged as the result.
/// </summary>
public Flowable m138106(Sexp arg, Environment env, Globals globals) {
if(!arg.symbolicP() ) {
throw new UnknownErrorException("Condition not reducible to constant");}
if(arg == Globals.FALSE) {
return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.m138112.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 11,env,globals));}
return arg;
}
/// <summary>
/// Same shape as m138106, but the FALSE case uses z1138111 and continuation 10.
/// </summary>
public Flowable z1138107(Sexp arg, Environment env, Globals globals) {
if(!arg.symbolicP() ) {
throw new UnknownErrorException("Condition not reducible to constant");}
if(arg == Globals.FALSE) {
return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138111.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 10,env,globals));}
return arg;
}
/// <summary>
/// Same shape again; on FALSE it applies m138110 to z1138103 of m137832 and continues with 9.
/// </summary>
public Flowable m138108(Sexp arg, Environment env, Globals globals) {
if(!arg.symbolicP() ) {
throw new UnknownErrorException("Condition not reducible to constant");}
if(arg == Globals.FALSE) {
return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this, 9,env,globals));}
return arg;
}
/// <summary>
/// On FALSE there is nothing further to try, so FALSE itself is the result.
/// </summary>
public Flowable z1138109(Sexp arg, Environment env, Globals globals) {
if(!arg.symbolicP() ) {
throw new UnknownErrorException("Condition not reducible to constant");}
if(arg == Globals.FALSE) {
return Globals.FALSE;}
return arg;
}
/// <summary>
/// Sets m137784 to m138102 of four arguments: m137832 over m138070, an empty list, and m137832 over
/// z1137799 twice. forceAllSolutions makes sure the assignment has run before z1137783 is set.
/// </summary>
public Flowable z1138105(Environment env, Globals globals) {
env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil.crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
// z1137783 becomes m138104 of (m137832 over z1137809, empty list).
return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil.crossCons(Compound.nil)),null,globals));}
/// <summary>
/// Differs from z1138105: the first argument comes from z1137809, and the second is z1138103
/// applied to m137832 over m138070 rather than an empty list.
/// </summary>
public Flowable z1138101(Environment env, Globals globals) {
env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));}
public Flowable m138096(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame cframex = cframe;
Flowable result = null;
result = m138080(exp,cframe,env,globals);
// Solutions from m138080 come first. The promise, numbered 8, is only forced as the interleaved
// stream is read, so its alternatives are produced lazily and alternate fairly with the first
// branch.
return result.interleave(new GenericPromise(this, 8,exp,cframex,env,globals));}
public Flowable z1138099(Sexp exp, Frame cframe, Environment env, Globals globals) {
return z1138095(exp,cframe,env,globals);}
public Flowable z1138095(Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression returns null unless exp has functor z1138049; otherwise only its
// argument list is matched further.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)PatternSymbols.z1138049))!= null) {
return m138094(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable m138094(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
// Matches the first argument here and passes the remaining arguments to continuation 7 for each
// resulting frame. An empty argument list fails.
return z1138089(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 7,exp.cdr,env,globals));}
return KStream.theEmptyStream;
}
public Flowable z1138081(Compound exp, Frame cframe, Environment env, Globals globals) {
// Proceeds only for a list of exactly one element: not nil and with a nil cdr.
if(!((exp == Compound.nil||exp.cdr != Compound.nil))) {
return z1138093(exp.car,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable z1138093(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Any non-string argument fails rather than throwing.
if(exp is StringAtom) {
return m138092(((StringAtom)exp).toCharList(),cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable m138092(Compound exp, Frame cframe, Environment env, Globals globals) {
return z1138091(exp,cframe,env,globals);}
public Flowable z1138091(Compound exp, Frame cframe, Environment env, Globals globals) {
Compound bend = null;
Compound bstart = null;
// The segment bound earlier under m138070 is read back. A binding of any other kind throws.
Sexp bindingvs = cframe.getBinding(PatternSymbols.m138070).firstValue();
SegmentAtom bindattr;
if(bindingvs is SegmentAtom) {
bindattr = (SegmentAtom)bindingvs;
bend = bindattr.getEnd();
bstart = bindattr.getStart();} else {
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");}
// Walks the segment from start up to, but not including, its end, comparing each element to the
// next character. Example: segment (a b) against "ab" succeeds, "a" runs out and fails, and "abc"
// leaves c for m138090 to reject.
while (bstart != bend) {
if(exp != Compound.nil) {
if(!exp.car.equalp(bstart.car)) {
return KStream.theEmptyStream;}} else {
return KStream.theEmptyStream;}
bstart = bstart.cdr;
exp = exp.cdr;
}
return m138090(exp,cframe,env,globals);}
public Flowable m138090(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;}
return KStream.theEmptyStream;
}
public Flowable z1138089(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Functor check like z1138095, here against z1137899.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)PatternSymbols.z1137899))!= null) {
return m138088(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable m138088(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
// Same pattern as m138094, with z1138087 for the first argument and continuation 6 for the rest.
return z1138087(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 6,exp.cdr,env,globals));}
return KStream.theEmptyStream;
}
public Flowable m138082(Compound exp, Frame cframe, Environment env, Globals globals) {
// For a one-element list, binds m138060 directly to that element and returns the extended frame.
// Any other length fails.
if(!((exp == Compound.nil||exp.cdr != Compound.nil))) {
cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, (Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;
}
}
}
