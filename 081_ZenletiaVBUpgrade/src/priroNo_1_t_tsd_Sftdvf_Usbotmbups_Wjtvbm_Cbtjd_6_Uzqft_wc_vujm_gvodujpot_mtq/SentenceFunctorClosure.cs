/*
 * Implements four runtime closures, chosen by closureid, that match their arguments against a
 * pattern and then run a body. Id 3 returns its second argument. Id 2 upcases the first character
 * of a string and looks it up in a deftypes table, falling back to calling the Variant function.
 * Id 1 always calls that function. Id 0 rewrites an options segment in two passes: one for
 * OptionBase0 and OptionBase1 markers, one for an OptionExplicit marker. Each pattern helper
 * returns either a Frame of bindings or KStream.theEmptyStream, and apply adjoins a matching frame
 * onto the closure's environment before running the body. Searches with several possible solutions
 * continue later through call, using a numeric label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {

/// <summary>
/// Closure atom whose behaviour depends on closureid. A Frame is returned wherever a Flowable is
/// expected, so a successful match is a single-solution stream and a failed match is
/// KStream.theEmptyStream. Each GenericInternalFunction or GenericPromise built here carries a
/// label and a state array that call unpacks by position, so the label numbers and array layouts
/// must stay in step with call's switch.
/// </summary>
[Serializable()]
public class SentenceFunctorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Pattern for closure 3. It accepts exactly two arguments: args (a b) gives Ref = a and NewRef =
/// b. Any other count returns the empty stream, and apply then falls through to its failure
/// handling.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 2) {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp.car));
    // Advancing exp here is what makes the next binding take the second element rather than the
    // first again.
    exp = exp.cdr;
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewRef, exp.car));
    exp = exp.cdr;
return frame;}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of closure 3. It returns the value bound to NewRef, which is the second argument, so (a b)
/// yields b. Ref is bound but not read here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(Symbols.NewRef);
}

/// <summary>
/// Pattern for closure 2. It accepts exactly one argument: a non-nil list whose cdr is nil. Zero
/// arguments or two or more arguments give the empty stream. The single argument is then checked to
/// be a string.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchStringArgument(exp.car, frame, env, globals);}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Only a StringAtom matches. It is turned into a list of characters so that its first character
/// can be split from the rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp is StringAtom) {
return BindArgumentList(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Binds FirstChar to the first character and passes the remainder on. An empty string gives an
/// empty character list, so the whole pattern fails with the empty stream. For "abc", FirstChar is
/// 'a' and the list ('b' 'c') moves on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FirstChar, exp.car));
    exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// The remaining list is passed as both cursor and segment start. The next step does not use the
// start, so Rest is simply the whole remainder.
return BindRemainingSegment(exp, exp, cframe, env, globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Binds Rest to a segment from exp to the end of the list (a nil end), and always succeeds
    // with the extended frame as its one solution. For "abc" Rest covers b and c; for "a" it is an
    // empty segment.
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Body of closure 2. Temp is first defined as nil in env. forceAllSolutions drives the returned
/// stream so that the definition takes effect before the lookups that follow. SolveInNewScope later
/// sets Temp, and this definition comes first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
env.defineVariable(Symbols.Temp, Compound.nil).forceAllSolutions();
// When HasCurrentModuleDeftypes holds Globals.FALSE, the table lookup is skipped and the result is
// that of calling VariantSymbol's value with no arguments. Any other value, including a
// non-boolean one, goes on to the table lookup.
if (env.lookupVariable(Symbols.HasCurrentModuleDeftypes).getHead() == Globals.FALSE) {
return env.lookupVariable(Symbols.VariantSymbol).apply(Compound.nil, null, globals);
}
else {
return SolveInNewScope(env, globals);
}}
/// <summary>
/// Makes a child environment and sets Temp to GetHash called with two arguments, in order:
/// CharUpcase of FirstChar, then DeftypesTable. Each argument list is built by crossCons onto nil.
/// For FirstChar 'i', the key passed is CharUpcase's result for 'i'.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveInNewScope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env); env.setVariable(Symbols.Temp, env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.CharUpcase).apply(env.lookupVariable(Symbols.FirstChar).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.DeftypesTable).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
// IsNull is applied to Temp. If it returns Globals.FALSE, the lookup found a value, and that value
// is the result. Otherwise the result falls back to calling VariantSymbol's value with no
// arguments, as in SolveGoal.
if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
return env.lookupVariable(Symbols.Temp);
}
else {
return env.lookupVariable(Symbols.VariantSymbol).apply(Compound.nil, null, globals);
}
}
/// <summary>
/// Pattern for closure 1. It accepts exactly one argument and binds it to X. Other counts give the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp.car));
return frame;}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of closure 1. The X binding is not read; the result is always VariantSymbol's value called
/// with an empty argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(Symbols.VariantSymbol).apply(Compound.nil, null, globals);
}

/// <summary>
/// Pattern for closure 0. It accepts exactly one argument and binds it to Options, which both
/// rewrite passes read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Options, exp.car));
return frame;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of closure 0. The order is required: EvaluateQuery reads Options, its result is stored back
/// into Options and forced, and only then does EvaluateRuleBody read the updated Options for the
/// second pass.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
env.setVariable(Symbols.Options, EvaluateQuery(env, globals)).forceAllSolutions();
return EvaluateRuleBody(env, globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The head of Options is expected to be a SegmentAtom. Two patterns are tried in order, and the
// first one that yields a frame decides the result.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Options).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// First pattern: a leading run of VbAttribute elements (Atts), then Before, then an OptionExplicit
// element with no arguments, then After. Only the first solution (getHead) is adjoined, so the
// earliest such marker after the attributes is the one used.
if ((result = MatchSegmentAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// The one-element argument list (TRUE) is built on first use and kept in a static UpgradeSymbols
// field, so later calls reuse the same Compound.
if (UpgradeSymbols.CompoundSlot61 == null) {
UpgradeSymbols.CompoundSlot61 = new Compound(Globals.TRUE, Compound.nil);
}
// The result is Segment applied to OptionStrict(GenerateCsharp), then OptionExplicit(TRUE), then
// the elements of Before and After, leaving out the marker. Example: with [attr, x,
// OptionExplicit(), y], Atts = [attr], Before = [x] and After = [y], giving the elements
// OptionStrict(...), OptionExplicit(TRUE), x, y.
return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.OptionStrictSymbol).apply(env.lookupVariable(Symbols.GenerateCsharp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.OptionExplicitSymbol).apply(UpgradeSymbols.CompoundSlot61, null, globals).crossCons(env.lookupVariable(Symbols.Before).crossAppend(env.lookupVariable(Symbols.After).crossAppend(Compound.nil)))), null, globals);}
else {
// Second pattern: the attribute run bound to Atts, then S as the rest. It matches any SegmentAtom,
// so it is reached whenever no argument-free OptionExplicit element follows the attributes.
if ((result = MatchSegmentExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// The cached argument list (FALSE), built on first use and kept in a static field like the (TRUE)
// list.
if (UpgradeSymbols.CompoundSlot60 == null) {
UpgradeSymbols.CompoundSlot60 = new Compound(Globals.FALSE, Compound.nil);
}
// The result is Segment applied to OptionStrict(GenerateCsharp), OptionExplicit(FALSE), then the
// elements of S. Example: [attr, x] gives Atts = [attr], S = [x], so the elements are
// OptionStrict(...), OptionExplicit(FALSE), x.
return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.OptionStrictSymbol).apply(env.lookupVariable(Symbols.GenerateCsharp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.OptionExplicitSymbol).apply(UpgradeSymbols.CompoundSlot60, null, globals).crossCons(env.lookupVariable(Symbols.S).crossAppend(Compound.nil))), null, globals);}
else {
// Reached only when the head of Options is not a SegmentAtom, since the second pattern accepts
// every segment.
throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);}}}
/// <summary>
/// Guard for the second pattern of EvaluateRuleBody. It unwraps a SegmentAtom into its element
/// list; anything else gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp is SegmentAtom) {
return BindSegmentValues(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the attribute scan with the list as both cursor and start of Atts.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindSegmentFrames(exp, exp, cframe, env, globals);}
/// <summary>
/// Greedy scan that binds Atts to the leading run of elements accepted by CheckTypeMatch. symAtom
/// starts empty (start and end at iseg) and is bound before the loop. Each setEnd extends that same
/// object, which is already in cframe. save holds the frame without Atts and is what the type check
/// receives.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Atts, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// At the first element that fails the test, the scan commits and hands the rest to the tail
// binding; a shorter Atts is never tried. Example: with [attr1, attr2, x, y], Atts = [attr1,
// attr2] and the tail starts at x.
if ((result = CheckTypeMatch(exp.car, save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
// If the check ever yields several frames, each one continues through label 9 with the advanced
// cursor and the same iseg. The recursive call rebuilds Atts from iseg up to that cursor.
if (!result.isSingletonStream()) {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
}
else {
save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}}
else {
return BindTailFrames(exp, cframe, env, globals);}
symAtom.setEnd(exp);}
// Every element passed the test, so exp is nil here and S becomes an empty segment.
return BindTailFrames(exp, cframe, env, globals);
}

/// <summary>
/// Accepts an element when AMHelper.isType reports it as a VbAttribute, and returns the given frame
/// unchanged as the single solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (!AMHelper.isType(Symbols.VbAttribute, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;}
/// <summary>
/// Starts the tail binding with the remaining list as both cursor and start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindTailSegment(exp, exp, cframe, env, globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Binds S to everything from exp to the end of the list. This always succeeds, so once the
    // head is a segment, the second pattern of EvaluateRuleBody cannot fail.
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Guard for the first pattern of EvaluateRuleBody. It unwraps a SegmentAtom into its element list;
/// anything else gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp is SegmentAtom) {
return BindSegmentAtom(((SegmentAtom)exp).segmentValue(), cframe, env, globals);}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the attribute scan for the OptionExplicit pattern with the list as both cursor and start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindSegmentGoals(exp, exp, cframe, env, globals);}
/// <summary>
/// The same greedy Atts scan as BindSegmentFrames, but it continues into the search for an
/// OptionExplicit marker and resumes through label 8.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Atts, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
if ((result = CheckGoalType(exp.car, save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (!result.isSingletonStream()) {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
}
else {
save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}}
else {
// The first non-attribute element ends Atts, and the marker search begins at that element.
return BindGoalFrames(exp, cframe, env, globals);}
symAtom.setEnd(exp);}
// The whole list was attributes, so the marker search starts at nil and finds nothing.
return BindGoalFrames(exp, cframe, env, globals);
}

/// <summary>
/// Same VbAttribute test as CheckTypeMatch, used by the OptionExplicit pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (!AMHelper.isType(Symbols.VbAttribute, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindGoalSegment(exp, exp, cframe, env, globals);}
/// <summary>
/// Tries each position after Atts, in order, as the place of the marker. Before is the segment from
/// iseg up to the current cursor and grows through setEnd after each position that fails. xsave is
/// the frame from before Before was bound, so a resumed search binds Before afresh.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame xsave = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Before, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// On a match, the solutions found here are interleaved with a promise (label 7) that resumes the
// search one element further on. Example: [x, OE(), y, OE()] first gives Before = [x], After = [y,
// OE()]; resuming gives Before = [x, OE(), y], After = [].
if ((result = ApplyGoalChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, xsave, env, globals}));
}
exp = exp.cdr;
symAtom.setEnd(exp);}
// exp is nil here, and ApplyGoalChain returns the empty stream for nil, so a list with no marker
// has no solution.
return ApplyGoalChain(exp, cframe, env, globals);
}

/// <summary>
/// Tests the current element with ResolveFunctor. For each resulting frame, label 6 binds After to
/// the elements following that element. An empty cursor gives no solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGoalChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return ResolveFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the After binding with the remaining list as both cursor and start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindSequenceSegment(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Binds After to everything after the marker, up to the end of the list. This always succeeds.
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.After, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

/// <summary>
/// wfeFunctorCheckExpression is asked whether the element is a functor form headed by
/// OptionExplicitSymbol. A non-null result is treated as a Compound whose cdr holds the arguments;
/// null means no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionExplicitSymbol)) != null) {
return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// The marker must have no arguments: a nil argument list keeps the frame, and anything else, such
/// as OptionExplicit(x), is rejected.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
}else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// First pass of closure 0. Three cases are tried in order: a segment with an argument-free
/// OptionBase0 marker, then one with an OptionBase1 marker, and otherwise the Options head is
/// returned as it is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Options).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// OptionBase0 is tried first, so a segment holding both markers takes this branch. Only the first
// solution, the earliest OptionBase0 after the attributes, is adjoined.
if ((result = MatchNegatedSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return ApplyFalseBranch(env, globals);}
else {
// Reached only when no argument-free OptionBase0 element follows the attribute run.
if ((result = MatchAlternateSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return ApplyTrueBranch(env, globals);}
else {
// Catch-all case: a fresh empty frame binds Opt to the whole Options head, which is then returned
// unchanged.
if ((result = AddResultBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return env.lookupVariable(Symbols.Opt);}
else {
throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);}}}}
/// <summary>
/// Binds Opt to expr in the given frame and returns that frame as the single solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Opt, expr));
return cframe;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTrueBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// For an OptionBase1 match, OptionsBase is set to UpgradeSymbols.Code1 and forced before the
// rewritten list is returned.
env.setVariable(Symbols.OptionsBase, UpgradeSymbols.Code1).forceAllSolutions();
// The result is Segment applied to the elements of Before followed by those of After, so the
// matched marker is left out.
return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Before).crossAppend(env.lookupVariable(Symbols.After).crossAppend(Compound.nil)), null, globals);}
/// <summary>
/// Guard for the OptionBase1 case. It unwraps a SegmentAtom into its element list; anything else
/// gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp is SegmentAtom) {
return BindAlternateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the attribute scan for the OptionBase1 case with the list as both cursor and start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindAlternateFrames(exp, exp, cframe, env, globals);}
/// <summary>
/// The same greedy Atts scan as BindSegmentFrames, continuing into the OptionBase1 marker search
/// and resuming through label 5.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Atts, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// A failing element ends Atts and starts the marker search at that element, with no backtracking
// to a shorter run.
if ((result = CheckAlternateType(exp.car, save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (!result.isSingletonStream()) {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp, iseg, env, globals}));
}
else {
save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}}
else {
return BindAlternateTail(exp, cframe, env, globals);}
symAtom.setEnd(exp);}
return BindAlternateTail(exp, cframe, env, globals);
}

/// <summary>
/// Same VbAttribute test as CheckTypeMatch, used by the OptionBase1 case.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (!AMHelper.isType(Symbols.VbAttribute, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;}
/// <summary>
/// Starts the marker search with the remaining list as both cursor and start of Before.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindAlternateSegments(exp, exp, cframe, env, globals);}
/// <summary>
/// Position-by-position search for an argument-free OptionBase1 element, binding Before as in
/// BindGoalSegment. Later positions are resumed through a promise with label 4, which restarts from
/// xsave.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame xsave = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Before, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
if ((result = ApplyAlternateChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// The promise saves the cursor at the matched element; call takes its cdr so the resumed search
// starts just after the match.
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, xsave, env, globals}));
}
exp = exp.cdr;
symAtom.setEnd(exp);}
// No marker was found before the end of the list, so this gives the empty stream.
return ApplyAlternateChain(exp, cframe, env, globals);
}

/// <summary>
/// Tests the current element against OptionBase1. For each resulting frame, label 3 binds After to
/// the elements following it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlternateChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return ResolveAlternateFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the After binding for the OptionBase1 case with the remaining list as both cursor and
/// start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterAlternateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindAlternateSequence(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Binds After to everything after the OptionBase1 marker. This always succeeds.
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.After, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same functor test as ResolveFunctor, but for OptionBase1Symbol.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionBase1Symbol)) != null) {
return CheckAlternateEmpty(((Compound)exp).cdr, cframe, env, globals);}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// An OptionBase1 marker that has arguments is rejected.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
}else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFalseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// For an OptionBase0 match, OptionsBase is set to UpgradeSymbols.Code0 and forced; then, as in
// ApplyTrueBranch, the list is rebuilt from Before and After without the marker.
env.setVariable(Symbols.OptionsBase, UpgradeSymbols.Code0).forceAllSolutions();
return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Before).crossAppend(env.lookupVariable(Symbols.After).crossAppend(Compound.nil)), null, globals);}
/// <summary>
/// Guard for the OptionBase0 case. It unwraps a SegmentAtom into its element list; anything else
/// gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp is SegmentAtom) {
return BindNegatedSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the attribute scan for the OptionBase0 case with the list as both cursor and start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindNegatedFrames(exp, exp, cframe, env, globals);}
/// <summary>
/// The same greedy Atts scan as BindSegmentFrames, continuing into the OptionBase0 marker search
/// and resuming through label 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Atts, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// The first element that is not a VbAttribute ends Atts, and the marker search starts there.
if ((result = CheckNegatedType(exp.car, save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (!result.isSingletonStream()) {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
}
else {
save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}}
else {
return BindNegatedTail(exp, cframe, env, globals);}
symAtom.setEnd(exp);}
return BindNegatedTail(exp, cframe, env, globals);
}

/// <summary>
/// Same VbAttribute test as CheckTypeMatch, used by the OptionBase0 case.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (!AMHelper.isType(Symbols.VbAttribute, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;}
/// <summary>
/// Starts the marker search with the remaining list as both cursor and start of Before.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindNegatedSegments(exp, exp, cframe, env, globals);}
/// <summary>
/// Position-by-position search for an argument-free OptionBase0 element, binding Before as in
/// BindGoalSegment. Later positions are resumed through a promise with label 1, which restarts from
/// xsave.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame xsave = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
SegmentAtom symAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Before, symAtom));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
if ((result = ApplyNegatedChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Only the first solution is taken by EvaluateQuery, so the resumed search runs only if a caller
// asks this stream for more.
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, xsave, env, globals}));
}
exp = exp.cdr;
symAtom.setEnd(exp);}
// No marker was found before the end of the list, so this gives the empty stream.
return ApplyNegatedChain(exp, cframe, env, globals);
}

/// <summary>
/// Tests the current element against OptionBase0. For each resulting frame, label 0 binds After to
/// the elements following it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegatedChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return ResolveNegatedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Starts the After binding for the OptionBase0 case with the remaining list as both cursor and
/// start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterNegatedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindNegatedSequence(exp, exp, cframe, env, globals);}
/// <summary>
/// Binds After to everything after the OptionBase0 marker. This always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.After, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same functor test as ResolveFunctor, but for OptionBase0Symbol.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionBase0Symbol)) != null) {
return CheckNegatedEmpty(((Compound)exp).cdr, cframe, env, globals);}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// An OptionBase0 marker that has arguments is rejected.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
}else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Re-entry point for deferred continuations. The state layouts are: labels 9, 8, 5 and 2 hold
/// {cursor, iseg, env, globals} and take arg as the frame; labels 7, 4 and 1 hold {matched cursor,
/// iseg, xsave, env, globals} and ignore arg; labels 6, 3 and 0 hold {rest, env, globals} and take
/// arg as the frame; label 10 holds {globals}.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
case 10:
// Label 10 finishes closure 2 for CallXOperator. It adjoins the solution frame onto the closure's
// own env, keeps that environment in the static InternalFunction.addjoinresult, and passes it to
// SolveGoal.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = SolveGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 9:
result = BindSegmentFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 8:
result = BindSegmentGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 7:
// Taking cdr of the saved cursor skips the element that already matched, so the resumed search
// yields the next marker position rather than the same one.
result = BindGoalSegment(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
case 6:
result = EnterGoalSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 5:
result = BindAlternateFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 4:
result = BindAlternateSegments(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
case 3:
result = EnterAlternateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 2:
result = BindNegatedFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 1:
result = BindNegatedSegments(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
case 0:
result = EnterNegatedSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
// A label with no case leaves result null.
return result;}
/// <summary>
/// Selects which pattern and body apply runs: 0, 1, 2 or 3. It is set only by the constructor.
/// </summary>
public int closureid = 0;
/// <summary>
/// The environment goes to the ClosureAtom base; the globals argument is not stored.
/// </summary>
public SentenceFunctorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
    closureid = cid;
}
/// <summary>
/// Matches args against the pattern for closureid, adjoins the first frame onto the closure's env,
/// and runs the body. On a failed match: with CallXOperator as exp the result is the empty stream;
/// a SymbolAtom exp is returned as it is; any other exp raises OutOfTheLanguageException. A
/// closureid outside 0–3 leaves frame null, so neither path runs and result stays null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
switch (closureid) {
case 3:
// The single-solution frame from BindPairArguments is adjoined before NewRef is looked up, so the
// lookup finds the second argument.
if ((frame = BindPairArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = LookupSecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
}
break;
case 2:
if ((frame = MatchSingleArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// With CallXOperator, the body is not run here. It is deferred through flatmap with label 10 over
// every solution of the match, while other callers get SolveGoal's result directly.
if (exp == Symbols.CallXOperator) {
return frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{globals}));
}
else {
result = SolveGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
}
}
break;
case 1:
if ((frame = MatchSingleGoal(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Closure 1 still requires exactly one argument, even though its body never reads X.
result = ApplyFallback(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
}
break;
case 0:
if ((frame = MatchHeadBinding(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Closure 0 adjoins the Options binding so that both rewrite passes can look it up and set it.
result = ProcessFirstGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
}
break;
}
// Only a failed match reaches this handling; a matched pattern returns the body's result below.
if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == Symbols.CallXOperator) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
return exp;
}
else {
throw new OutOfTheLanguageException(exp);}}
return result;
}
/// <summary>
/// The copy keeps the same closureid but is bound to the given environment; globals is passed as
/// null, which the constructor does not store anyway.
/// </summary>
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){ return new SentenceFunctorClosure(closureid, env, null); }
}

}
