/*
 * Implements a multi-purpose closure for VB upgrade rules that handles ActiveX imports and names,
 * with closureid choosing which of five bodies apply runs. Each body first matches the argument
 * list into a Frame of bindings, or theEmptyStream on mismatch. It then adjoins that frame to the
 * captured environment and calls Kablok functions looked up by symbol. The string patterns are
 * matched one character at a time: a prefix segment grows, a split character is sought, and the
 * suffix must hold no further split character, so only the last split character can succeed. Lazy
 * continuations re-enter through call with a numeric label and saved state.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    [Serializable]
    public class ActiveXImportClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body that apply runs: 0 builds an ActiveX name, 1 renames a function
        /// reference, 2 imports every ActiveXImports entry, 3 imports one item, and 4 generates the
        /// import list. MapImports creates id 3 instances, and getcopy carries the id over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public ActiveXImportClosure(int cid, Environment env, Globals globals) : base(env)
        {
closureid = cid;
}
        
        /// <summary>
        /// args is the argument list and exp the expression being applied. Each case sets varapply
        /// to its match result or to theEmptyStream, and the fallback after the switch runs only on
        /// theEmptyStream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
Flowable result = null;
bool cond;
Flowable varapply = null;
switch (closureid)
{
case 3:
// Binds the single argument to XSymbol, which ImportOne reads.
varapply = MatchImportArgs(args, env, globals);
cond = varapply != KStream.theEmptyStream;
if (cond)
{
result = ImportOne(env.adjoin(((Frame)(varapply.getHead()))), globals);
}
break;
case 4:
// Requires exactly one argument but binds nothing, so GenerateImports never sees the argument's
// value.
varapply = MatchSingleArg(args, env, globals);
cond = varapply != KStream.theEmptyStream;
if (cond)
{
result = GenerateImports(env.adjoin(((Frame)(varapply.getHead()))), globals);
}
break;
case 2:
// Only an empty argument list matches. Any argument sends control to the fallback below.
cond = args == Compound.nil;
if (cond)
{
// An empty frame is adjoined the same way as the other cases' frames, but it holds no bindings.
varapply = PairFrame.nil;
result = MapImports(env.adjoin(((Frame)(varapply.getHead()))), globals);
}
else
{
varapply = KStream.theEmptyStream;
}
break;
case 1:
varapply = MatchFunctionRefArgs(args, env, globals);
cond = varapply != KStream.theEmptyStream;
if (cond)
{
result = RenameFunctionRef(env.adjoin(((Frame)(varapply.getHead()))), globals);
}
break;
case 0:
varapply = MatchAxNameArgs(args, env, globals);
cond = varapply != KStream.theEmptyStream;
if (cond)
{
// Outside a CallXOperatorSymbol call, only the first match frame is used and one string results.
// Under that operator, every frame is mapped through BuildAxName by label 2 of call, giving a
// stream of results.
cond = exp != WellKnownSymbols.CallXOperatorSymbol;
if (cond)
{
result = BuildAxName(env.adjoin(((Frame)(varapply.getHead()))), globals);
}
else
{
Flowable __call___old_de9234 = varapply;
GenericInternalFunction var__call___new_de9234 = new GenericInternalFunction(this, 2, globals );
result = __call___old_de9234.flatmap(var__call___new_de9234);
}
}
break;
}
// Reached only when the chosen case matched nothing.
if (varapply == KStream.theEmptyStream)
{
// An unmatched CallXOperatorSymbol call yields no solutions instead of an error.
cond = exp == WellKnownSymbols.CallXOperatorSymbol;
if (cond)
{
result = KStream.theEmptyStream;
}
else
{
// An unmatched call on a plain symbol returns that symbol unevaluated. Any other expression raises
// OutOfTheLanguageException.
cond = exp is SymbolAtom;
if (cond)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
} 
}
}
return result;
}
        
        /// <summary>
        /// Keeps closureid so the copy runs the same body over the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
return new ActiveXImportClosure(closureid, env, null);
}
        
        /// <summary>
        /// Matches only a one-element list: for (a) it returns an empty frame, and for () or (a b)
        /// it returns theEmptyStream.
        /// </summary>
        public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
        {
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return result;
}
else
{
return KStream.theEmptyStream;
}
}
        
        /// <summary>
        /// Each of the first three steps is forced with forceAllSolutions, so its side effect
        /// finishes before the next step starts.
        /// </summary>
        public Flowable GenerateImports(Environment env, Globals globals)
        {
// Passes the current ActiveXImports value to GlobalInterfacesAddImports before it is replaced
// below.
env.lookupVariable(WellKnownSymbols.GlobalInterfacesAddImportsSymbol).apply(env.lookupVariable(WellKnownSymbols.ActiveXImportsSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
((Sexp)(env.defineVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.GenImportListSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
// Replaces ActiveXImports with whatever Segment returns when called with no arguments.
env.setVariable(WellKnownSymbols.ActiveXImportsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
// crossAppend makes the elements of Result the argument list of Imports, whereas crossCons
// elsewhere wraps one value as a single argument.
return env.lookupVariable(WellKnownSymbols.ImportsSymbol).apply(env.lookupVariable(WellKnownSymbols.ResultSymbol).crossAppend(Compound.nil), null, globals);
}
        
        /// <summary>
        /// Calls MapSegment with a new id 3 closure and the ActiveXImports value, so ImportOne is
        /// applied per element over this environment.
        /// </summary>
        public Flowable MapImports(Environment env, Globals globals)
        {
return env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new ActiveXImportClosure(3, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.ActiveXImportsSymbol).crossCons(Compound.nil)), null, globals);
}
        
        /// <summary>
        /// Matches exactly one argument and binds it to XSymbol. Any other count returns
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchImportArgs(Compound exp, Environment env, Globals globals)
        {
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
result = result.addBinding(new Binding(WellKnownSymbols.XSymbol, ((Flowable)(exp.car))));
return result;
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable ImportOne(Environment env, Globals globals)
        {
// Calls the Import function with the bound XSymbol value as its only argument.
return env.lookupVariable(WellKnownSymbols.ImportSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals);
}
        
        /// <summary>
        /// Matches exactly one argument and binds it to FunctionRefSymbol for
        /// RenameFunctionRefBody.
        /// </summary>
        public Flowable MatchFunctionRefArgs(Compound exp, Environment env, Globals globals)
        {
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
result = result.addBinding(new Binding(WellKnownSymbols.FunctionRefSymbol, ((Flowable)(exp.car))));
return result;
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable RenameFunctionRef(Environment env, Globals globals)
        {
return RenameFunctionRefBody(env, globals);
}
        
        /// <summary>
        /// Tries the DotKeyword form first, then the bare IdKeyword form. If neither fits, the
        /// reference comes back unchanged.
        /// </summary>
        public Flowable RenameFunctionRefBody(Environment env, Globals globals)
        {
// Takes the first value of the bound stream as the expression to inspect.
Sexp exp = env.lookupVariable(WellKnownSymbols.FunctionRefSymbol).getHead();
Flowable result = null;
Frame cframe = PairFrame.nil;
// On success, result holds the frame with Item, ComName and EvenName bindings.
bool cond = ((result = MatchDotKeywordExpression(exp, cframe, env, globals))) != KStream.theEmptyStream;
if (cond)
{
env = env.adjoin(((Frame)(result.getHead())));
// Builds a new IdKeyword from StringAppend of the ComName string, UnderscoreString, the EvenName
// string, UnderscoreString and RenamedName, then wraps it in DotKeyword with the same Item.
return env.lookupVariable(WellKnownSymbols.DotKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.ComNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)(VbUpgradeNameAtoms.UnderscoreString)).crossCons(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.EvenNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)(VbUpgradeNameAtoms.UnderscoreString)).crossCons(((Sexp)(VbUpgradeNameAtoms.RenamedName)).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
else
{
cond = ((result = MatchIdKeywordExpression(exp, cframe, env, globals))) != KStream.theEmptyStream;
if (cond)
{
env = env.adjoin(((Frame)(result.getHead())));
// Same renaming as above, without the DotKeyword wrapper.
return env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.ComNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)(VbUpgradeNameAtoms.UnderscoreString)).crossCons(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.EvenNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)(VbUpgradeNameAtoms.UnderscoreString)).crossCons(((Sexp)(VbUpgradeNameAtoms.RenamedName)).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
}
else
{
// No pattern fitted, so the bound reference is returned as it stands.
result = PairFrame.nil;
env = env.adjoin(((Frame)(result.getHead())));
return env.lookupVariable(WellKnownSymbols.FunctionRefSymbol);
}
}
}
        
        public Flowable MatchIdKeywordExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// A non-null result is treated as the compound whose cdr holds the IdKeyword arguments.
Sexp cond1 = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdKeywordSymbol)));
if (cond1 != null)
{
return MatchIdKeywordArgs(((Compound)(((Compound)(cond1)))).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchIdKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Exactly one argument is allowed.
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return MatchIdKeywordString(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchIdKeywordString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// Only a string argument matches, and toCharList turns it into a character list for segment
// matching.
if (exp is StringAtom)
{
return MatchIdKeywordChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchIdKeywordChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// ComName starts empty at the first character of the string.
return MatchComNameSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Grows ComName one character at a time and tries an UnderscoreChar split at each
        /// position. Because EvenName may hold no UnderscoreChar, only the last one succeeds. For
        /// chars a U b U c, where U is UnderscoreChar, splitting at the first U fails, and the
        /// second gives ComName a U b and EvenName c.
        /// </summary>
        public Flowable MatchComNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
// The frame without the ComName binding is saved, so a resumed search rebinds ComName from
// scratch.
Frame old_cframe_MatchComNameSegment = cframe;
Flowable result = null;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.ComNameSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
bool cond2 = ((result = MatchUnderscoreThenEvenName(exp, cframe, env, globals))) != KStream.theEmptyStream;
if (cond2)
{
Flowable __call___old_MatchComNameSegment_7 = result;
// Label 6 resumes the search one character past this split, and interleave merges those later
// solutions lazily with this one.
GenericPromise var__call___new_MatchComNameSegment_7 = new GenericPromise(this, 6, exp, iseg, old_cframe_MatchComNameSegment, env, globals );
return __call___old_MatchComNameSegment_7.interleave(var__call___new_MatchComNameSegment_7);
}
// No split here, so the skipped character joins ComName, even if it is UnderscoreChar.
exp = exp.cdr;
curseg.setEnd(exp);
}
// exp is nil here, so this call returns theEmptyStream.
return MatchUnderscoreThenEvenName(exp, cframe, env, globals);
}
        
        public Flowable MatchUnderscoreThenEvenName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// The split point must be an UnderscoreChar. The EvenName segment then starts right after it.
if (exp != Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.UnderscoreChar))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchEvenNameSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Consumes every remaining character, each required not to be UnderscoreChar. If
        /// UnderscoreChar is the last character, the loop is skipped and EvenName is empty but
        /// still matches.
        /// </summary>
        public Flowable MatchEvenNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
Flowable result = null;
Frame old_cframe_MatchEvenNameSegment = cframe;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.EvenNameSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
// Tests the character against the frame without the EvenName binding. A singleton result replaces
// that frame.
bool cond5 = ((result = MatchNonUnderscoreChar(exp.car, old_cframe_MatchEvenNameSegment, env, globals))) != KStream.theEmptyStream;
if (cond5)
{
exp = exp.cdr;
bool cond6 = result.isSingletonStream();
if (cond6)
{
old_cframe_MatchEvenNameSegment = ((Frame)(result.getHead()));
}
else
{
// Several frames came back, so label 5 continues the segment from exp for each of them.
Flowable __call___old_MatchEvenNameSegment_12 = result;
GenericInternalFunction var__call___new_MatchEvenNameSegment_12 = new GenericInternalFunction(this, 5, exp, iseg, env, globals );
return __call___old_MatchEvenNameSegment_12.flatmap(var__call___new_MatchEvenNameSegment_12);
}
}
else
{
// An UnderscoreChar stops the scan with characters left, so MatchEvenNameEnd fails.
return MatchEvenNameEnd(exp, cframe, env, globals);
}
// Widens curseg, the object passed into the binding above, to cover the consumed character.
curseg.setEnd(exp);
}
return MatchEvenNameEnd(exp, cframe, env, globals);
}
        
        public Flowable MatchNonUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// Inverts MatchUnderscoreChar and returns the frame unchanged when the character is anything else.
if (MatchUnderscoreChar(exp, cframe, env, globals) != KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        public Flowable MatchEvenNameEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Succeeds only when the whole string was consumed.
if (exp == Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// equalp compares by value against the UnderscoreChar atom.
if (exp.equalp(VbUpgradeNameAtoms.UnderscoreChar) == false)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        public Flowable MatchDotKeywordExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// Mirrors MatchIdKeywordExpression for a DotKeyword functor.
Sexp cond7 = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotKeywordSymbol)));
if (cond7 != null)
{
return MatchDotKeywordArgs(((Compound)(((Compound)(cond7)))).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        /// <summary>
        /// The first argument is bound to Item, and exactly one more argument must follow. Zero
        /// arguments, one argument, or three or more return theEmptyStream.
        /// </summary>
        public Flowable MatchDotKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
bool cond8 = exp == Compound.nil;
if (cond8 == false)
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, ((Flowable)(exp.car))));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// True when no second argument exists or extra ones follow it.
cond8 = exp == Compound.nil || exp.cdr != Compound.nil;
if (cond8 == false)
{
return MatchDotKeywordIdExpression(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotKeywordIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// The second DotKeyword argument must itself be an IdKeyword expression.
Sexp cond9 = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdKeywordSymbol)));
if (cond9 != null)
{
return MatchDotKeywordIdArgs(((Compound)(((Compound)(cond9)))).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotKeywordIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Exactly one IdKeyword argument is allowed.
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return MatchDotKeywordIdString(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotKeywordIdString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// Only a string matches, split into characters as in the IdKeyword path.
if (exp is StringAtom)
{
return MatchDotKeywordIdChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotKeywordIdChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
return MatchDotKeywordComNameSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Same last-UnderscoreChar split as MatchComNameSegment. Label 4 resumes the search one
        /// character later.
        /// </summary>
        public Flowable MatchDotKeywordComNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
Frame old_cframe_MatchDotKeywordComNameSegment = cframe;
Flowable result = null;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.ComNameSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
bool cond12 = ((result = MatchDotKeywordUnderscoreThenEvenName(exp, cframe, env, globals))) != KStream.theEmptyStream;
if (cond12)
{
Flowable __call___old_MatchDotKeywordComNameSegment_22 = result;
GenericPromise var__call___new_MatchDotKeywordComNameSegment_22 = new GenericPromise(this, 4, exp, iseg, old_cframe_MatchDotKeywordComNameSegment, env, globals );
return __call___old_MatchDotKeywordComNameSegment_22.interleave(var__call___new_MatchDotKeywordComNameSegment_22);
}
exp = exp.cdr;
curseg.setEnd(exp);
}
return MatchDotKeywordUnderscoreThenEvenName(exp, cframe, env, globals);
}
        
        public Flowable MatchDotKeywordUnderscoreThenEvenName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Requires UnderscoreChar at the split point.
if (exp != Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.UnderscoreChar))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchDotKeywordEvenNameSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Same as MatchEvenNameSegment. Label 3 continues from each frame when several come back.
        /// </summary>
        public Flowable MatchDotKeywordEvenNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
Flowable result = null;
Frame old_cframe_MatchDotKeywordEvenNameSegment = cframe;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.EvenNameSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
bool cond15 = ((result = MatchDotKeywordNonUnderscoreChar(exp.car, old_cframe_MatchDotKeywordEvenNameSegment, env, globals))) != KStream.theEmptyStream;
if (cond15)
{
exp = exp.cdr;
bool cond16 = result.isSingletonStream();
if (cond16)
{
old_cframe_MatchDotKeywordEvenNameSegment = ((Frame)(result.getHead()));
}
else
{
Flowable __call___old_MatchDotKeywordEvenNameSegment_27 = result;
GenericInternalFunction var__call___new_MatchDotKeywordEvenNameSegment_27 = new GenericInternalFunction(this, 3, exp, iseg, env, globals );
return __call___old_MatchDotKeywordEvenNameSegment_27.flatmap(var__call___new_MatchDotKeywordEvenNameSegment_27);
}
}
else
{
return MatchDotKeywordEvenNameEnd(exp, cframe, env, globals);
}
// Widens the bound EvenName segment over the consumed character.
curseg.setEnd(exp);
}
return MatchDotKeywordEvenNameEnd(exp, cframe, env, globals);
}
        
        public Flowable MatchDotKeywordNonUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if (MatchDotKeywordUnderscoreChar(exp, cframe, env, globals) != KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        public Flowable MatchDotKeywordEvenNameEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Succeeds only at the end of the string.
if (exp == Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotKeywordUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if (exp.equalp(VbUpgradeNameAtoms.UnderscoreChar) == false)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        /// <summary>
        /// Exactly one argument is allowed, and MatchAxNameString requires it to be a string.
        /// </summary>
        public Flowable MatchAxNameArgs(Compound exp, Environment env, Globals globals)
        {
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return MatchAxNameString(exp.car, result, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchAxNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if (exp is StringAtom)
{
return MatchAxNameChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchAxNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
return MatchBeforeSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Splits the characters at the last DotChar into Before and Rest. For chars a D b D c,
        /// where D is DotChar, Before is a D b and Rest is c. With no DotChar at all, the call
        /// returns theEmptyStream.
        /// </summary>
        public Flowable MatchBeforeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
Frame old_cframe_MatchBeforeSegment = cframe;
Flowable result = null;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.BeforeSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
bool cond17 = ((result = MatchDotThenRest(exp, cframe, env, globals))) != KStream.theEmptyStream;
if (cond17)
{
Flowable __call___old_MatchBeforeSegment_28 = result;
// Label 1 resumes the search one character past this DotChar.
GenericPromise var__call___new_MatchBeforeSegment_28 = new GenericPromise(this, 1, exp, iseg, old_cframe_MatchBeforeSegment, env, globals );
return __call___old_MatchBeforeSegment_28.interleave(var__call___new_MatchBeforeSegment_28);
}
// No split here, so the character, even a DotChar, joins Before.
exp = exp.cdr;
curseg.setEnd(exp);
}
// exp is nil here, so this final attempt fails.
return MatchDotThenRest(exp, cframe, env, globals);
}
        
        public Flowable MatchDotThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// The split point must be a DotChar. Rest begins after it.
if (exp != Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.DotChar))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchRestSegment(exp, exp, cframe, env, globals);
}
        
        /// <summary>
        /// Rest takes all remaining characters, none of which may be DotChar. A trailing DotChar
        /// leaves Rest empty.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
Flowable result = null;
Frame old_cframe_MatchRestSegment = cframe;
SegmentAtom curseg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, ((Flowable)(curseg))));
while (exp != Compound.nil)
{
bool cond19 = ((result = MatchNonDotChar(exp.car, old_cframe_MatchRestSegment, env, globals))) != KStream.theEmptyStream;
if (cond19)
{
exp = exp.cdr;
bool cond20 = result.isSingletonStream();
if (cond20)
{
old_cframe_MatchRestSegment = ((Frame)(result.getHead()));
}
else
{
// Several frames came back, so label 0 continues Rest for each of them.
Flowable __call___old_MatchRestSegment_32 = result;
GenericInternalFunction var__call___new_MatchRestSegment_32 = new GenericInternalFunction(this, 0, exp, iseg, env, globals );
return __call___old_MatchRestSegment_32.flatmap(var__call___new_MatchRestSegment_32);
}
}
else
{
// A DotChar with characters still left makes MatchRestEnd fail.
return MatchRestEnd(exp, cframe, env, globals);
}
// Widens the bound Rest segment over the consumed character.
curseg.setEnd(exp);
}
return MatchRestEnd(exp, cframe, env, globals);
}
        
        public Flowable MatchNonDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// Inverts MatchDotChar and keeps the frame for any non-DotChar character.
if (MatchDotChar(exp, cframe, env, globals) != KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        public Flowable MatchRestEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
if (exp == Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
        
        public Flowable MatchDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if (exp.equalp(VbUpgradeNameAtoms.DotChar) == false)
{
return KStream.theEmptyStream;
}
return cframe;
}
        
        public Flowable BuildAxName(Environment env, Globals globals)
        {
// Returns StringAppend of RenameActiveXName applied to the Before string, then AxSuffix, then the
// Rest string.
return env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.RenameActiveXNameSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.BeforeSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(VbUpgradeNameAtoms.AxSuffix)).crossCons(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.RestSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
}
        
        /// <summary>
        /// Re-entry point for the GenericPromise and GenericInternalFunction objects built above.
        /// The state entries appear in the order they were passed to those constructors.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
Flowable result = null;
switch (label)
{
    // Labels 6, 4 and 1 restart a prefix search one character after the saved position, using the
    // saved frame from before the binding.
    case 6:
    result = MatchComNameSegment(((Compound)(((Compound)(state[0])))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
    break;
    // Labels 5, 3 and 0 continue a suffix segment from the saved position, with arg as the frame
    // produced by the stream.
    case 5:
    result = MatchEvenNameSegment(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
    break;
    case 4:
    result = MatchDotKeywordComNameSegment(((Compound)(((Compound)(state[0])))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
    break;
    case 3:
    result = MatchDotKeywordEvenNameSegment(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
    break;
    case 2:
    // Label 2 adjoins each match frame to the closure's own env before building the name.
    Environment addjoinresult = env.adjoin(((Frame)(arg.getHead())));
    result = BuildAxName(addjoinresult, ((Globals)(state[0])));
    break;
    case 1:
    result = MatchBeforeSegment(((Compound)(((Compound)(state[0])))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
    break;
    case 0:
    result = MatchRestSegment(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
    break;
}
return result;
}
    }
}
