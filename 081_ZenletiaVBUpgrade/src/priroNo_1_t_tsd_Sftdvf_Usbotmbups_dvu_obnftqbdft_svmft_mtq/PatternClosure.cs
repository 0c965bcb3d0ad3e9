/*
 * Pattern-matching routines for a closure atom that test s-expressions against fixed shapes and
 * return their results as streams of binding frames; the shared empty stream means no match.
 * Match2 unwraps a two-element compound whose head is the false value and passes its second
 * element, with an empty frame, to MatchAndInterleave. MatchAndInterleave joins one string match
 * with a deferred promise of further matching over the same inputs. The MatchStringAtom variants
 * accept only string atoms, turn them into character lists and compare a fixed prefix one
 * character at a time. On a full prefix match, the remaining characters are bound to the rest
 * symbol as a segment in the returned frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Accepts only a compound of exactly two elements whose first element is equalp to Globals.FALSE.
/// For example, (FALSE x) reaches MatchAndInterleave with x. (FALSE), (FALSE x y), (TRUE x) and nil
/// all give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Match2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Matching starts from the empty pair frame, so any bindings in the result come only from the
// nested matchers, not from the caller.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The nil test must come before reading car, because an empty compound has no head to compare.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
exp=exp.cdr;
else {
// A head other than FALSE, or an empty input, is a failure and gives the empty stream, not an
// error.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// After the head is dropped, exp must hold exactly one element; a cdr of nil is what rules out
// trailing items.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchAndInterleave(exp.car, cframe, env, globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Returns the results of MatchStringChars interleaved with a promise. The promise holds this
/// closure, the number 25 and the same four arguments, so the second source is described here but
/// only built when the stream asks for it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Keeps the frame reference that was passed in, so the promise is built over the starting frame
// whatever MatchStringChars does with its own copy of the parameter.
var cframe0=cframe;
var flowable=MatchStringChars(exp, cframe, env, globals);
// The argument array must match, in order, the parameter list that the promise's numbered entry
// expects: expression, frame, environment, globals.
return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,25,new object[]{exp, cframe0, env, globals}));

}
/// <summary>
/// Forwards unchanged to MatchStringAtomOne. Together with the other MatchStringPattern methods it
/// gives each string matcher a uniform numbered name with the same four-argument signature.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringAtomOne(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchStringAtomTwo.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringAtomTwo(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchStringAtomThree.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringAtomThree(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchStringAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringAtom(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchStringSegment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringSegment(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchSegmentString.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentString(exp, cframe, env, globals);
}
/// <summary>
/// Forwards unchanged to MatchStringSource.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPatternSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchStringSource(exp, cframe, env, globals);
}
/// <summary>
/// Matches only string atoms. The text is turned into a compound list of characters so the keyword
/// matcher can walk it one car and cdr at a time.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A type test, not a null test: a symbol, a number or a compound with the same printed text is not
// accepted here.
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchKeywordSequenceOne(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
// Any non-string expression gives the empty stream.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Walks the character list through eighteen fixed checks, whose symbol names spell
/// System.String.Join, and drops one matched character per step. Each check fails and returns the
/// empty stream if the list runs out first or if a character is not equalp to the expected symbol.
/// Matching is by prefix, so text that only starts with the keyword still succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequenceOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Each step tests for nil before car, so a string shorter than the keyword, such as System.Str,
// stops at its first missing character rather than reading past the end.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerY))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerT))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerE))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerM))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// The dot separators are checked as their own symbol, just like letters, so a different separator
// character at this position makes the whole match fail.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.DotCharacter))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerT))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerR))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerI))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerN))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerG))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.DotCharacter))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperJ))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerO))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerI))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerN))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// exp now holds the characters after the keyword. For example, System.String.Join leaves nil here,
// and System.String.Join(a) leaves the three characters (, a and ).
return BindSegmentOne(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds SymbolCatalog.RestSymbol to a segment that starts at exp and ends at nil, so the segment
/// covers every remaining character, or none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The extended frame is itself the return value, so a Frame must convert to a Flowable. A
// successful match therefore yields one frame holding the rest binding, added on top of whatever
// bindings cframe already carried.
return  cframe=cframe.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol,
                       new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Same gate as MatchStringAtomOne: only string atoms are turned into character lists and checked,
/// this time against the second keyword sequence.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchKeywordSequenceTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
// Any non-string expression gives the empty stream.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Same step-by-step prefix walk as MatchKeywordSequenceOne, but with thirty checks whose symbol
/// names spell System.Windows.Forms.SortOrder. The first missing or unequal character returns the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequenceTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Case counts here: each letter has its own upper- or lower-case symbol, so
// system.windows.forms.sortorder does not match.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerY))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerT))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerE))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerM))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.DotCharacter))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperW))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerI))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerN))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerD))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerO))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerW))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.DotCharacter))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperF))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerO))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerR))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerM))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.DotCharacter))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperS))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerO))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerR))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerT))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterUpperO))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerR))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerD))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerE))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbolTable.LetterLowerR))
exp=exp.cdr;
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// Only a complete thirty-character prefix reaches this line. The tail, for example the characters
// .Ascending after the keyword, becomes the rest segment.
return BindSegmentTwo(exp, exp, cframe, env, globals);
}
/// <summary>
/// Builds the same rest binding as BindSegmentOne, covering the characters from exp up to the end
/// of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The frame returned by addBinding is itself the result stream, holding exactly one added binding
// for the rest symbol.
return  cframe=cframe.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol,
                       new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Third string gate: a string atom is turned into a character list and handed to
/// MatchLeadingSymbols.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// As in the other gates, only a StringAtom instance passes.
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchLeadingSymbols(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
// Any non-string expression gives the empty stream.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
