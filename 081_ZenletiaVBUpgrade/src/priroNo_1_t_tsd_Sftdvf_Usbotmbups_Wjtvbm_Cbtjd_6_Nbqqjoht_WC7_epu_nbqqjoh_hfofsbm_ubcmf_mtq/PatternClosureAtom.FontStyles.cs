/*
 * Pattern matchers for s-expression terms whose argument is the Strikethrough name, plus a builder
 * that turns a match into a font-property change. Every matcher takes an expression, a binding
 * frame, an environment and globals, and returns a Flowable. On success that Flowable is the frame
 * itself, possibly extended with bindings; on failure it is KStream.theEmptyStream, and callers
 * detect failure by comparing references against that shared instance. A functor matcher checks
 * the head with WfeHelper.wfeFunctorCheckExpression and passes the argument list (cdr) to an Args
 * matcher. An Args matcher matches the first argument, then flatmaps each resulting frame into a
 * numbered delayed call on this object, carrying the remaining arguments, env and globals. Bind
 * methods finish an argument list by binding its single element, or its whole remainder, to a
 * catalog symbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
public partial class PatternClosureAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Matches a list of exactly two elements. The first element is bound to SymbolX without any check,
/// and the second must pass MatchRuleTerm. For example, a list (a t), where t passes MatchRuleTerm,
/// yields the frame with SymbolX bound to a. An empty list fails before anything is bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindAndRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if (!failed) {
// The frame returned by addBinding is the one carried forward. If the length check below fails,
// that frame is discarded along with the empty stream.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// After the first element is consumed, exactly one element must remain. A nil rest means the list
// had only one element, and a non-nil cdr means it had three or more; both fail.
failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!failed) {
return MatchRuleTerm(exp.car, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Succeeds only when exp passes the functor check against IdType. The checked expression is
/// reassigned into exp, and its argument list goes to MatchStrikethroughArgs. A null result from
/// the check means the head did not match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null) {
return MatchStrikethroughArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrikethroughArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Succeeds only for an argument list of exactly one element that is equalp to
// VbRuntimeNames.Strikethrough. An empty list, a longer list, or a different single value all give
// the empty stream. No binding is added, so the incoming frame is returned as the single solution.
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Strikethrough))) {
return cframe;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Defines StyleType in env as the style resolved by ResolveFontStyle. It then applies the function
/// bound to FontTruedbgridPropChange to a five-element list: SymbolX, ColumnIndex, ArrowRes applied
/// to the one-element list (SymbolZ), the StrikeoutLower name, and StyleType. All of these
/// variables, together with FontString, must already be defined in env. If FontString names none of
/// the three known fonts, the exception from ResolveFontStyle escapes before any call is made.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStrikethroughChange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.StyleType, ResolveFontStyle(env, globals))).forceAllSolutions();
// The nested crossCons calls build each list from the inside out, each ending in Compound.nil. As
// a result, the ArrowRes result lands third in the argument list and StyleType last.
return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.StrikeoutLower).crossCons(env.lookupVariable(SymbolCatalog.StyleType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

/// <summary>
/// Maps the head of FontString's value to a style name: Font gives Style, HeadFont gives
/// HeadingStyle, and FooterFont gives FooterStyle. The three are tried in that order, and the first
/// match wins. Each test starts from PairFrame.nil, and only whether its result is the empty stream
/// matters; the returned frame itself is not used.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFontStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.FontString).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
// Reference comparison against theEmptyStream decides the case, so only the shared empty instance
// counts as no match.
bool noMatch = (object)(match = MatchFont2(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!noMatch) {
return VbRuntimeNames.Style;
}
else {
noMatch = (object)(match = MatchHeadFont2(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!noMatch) {
return VbRuntimeNames.HeadingStyle;
}
else {
noMatch = (object)(match = MatchFooterFont2(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!noMatch) {
return VbRuntimeNames.FooterStyle;
}
else {
// Reached only when the head equals none of the three font names. No default style is chosen; the
// caller gets an OutOfTheLanguageException carrying MatchCaseFlag.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbRuntimeNames.MatchCaseFlag);
}
}
}
}

/// <summary>
/// Returns the frame unchanged when expr is equalp to VbRuntimeNames.FooterFont, and the empty
/// stream otherwise. ResolveFontStyle tries this test last.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFooterFont2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.FooterFont)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

/// <summary>
/// Same test against VbRuntimeNames.HeadFont, tried second by ResolveFontStyle.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFont2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.HeadFont)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

/// <summary>
/// Same test against VbRuntimeNames.Font, tried first by ResolveFontStyle, so it takes precedence.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFont2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Font)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

/// <summary>
/// Entry point for terms whose functor is AmpersandEqualsMarker. The argument list goes to
/// MatchConjunctionArgs, and any other shape yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null) {
return MatchConjunctionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires at least one argument; an empty list fails outright. The first argument is matched by
/// MatchSecondPattern, and each frame it yields is passed to delayed call 37 together with the
/// remaining arguments, env and globals. flatmap joins the results, so a first argument with no
/// matches yields no solutions, while several matches can yield several.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSecondPattern(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
// This number selects which delayed call on this object runs for each frame. The args array packs
// the rest of the list, env and globals, in that order.
int callIndex = 37;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Finishes an argument list of exactly one element by binding SymbolZ to that element. For
/// example, (v) gives the frame plus SymbolZ = v, while (v w) or an empty list gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolZ2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Scans exp with ScanSecondPattern and passes each resulting frame to delayed call 36. Unlike the
/// Args matchers, it hands on exp itself rather than a tail of a list, and it does no emptiness
/// check of its own. A scan that yields no frames therefore yields no solutions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable scanned = null;
scanned = ScanSecondPattern(exp, cframe, env, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = scanned;
PatternClosureAtom self = this;
int callIndex = 36;
object[] args = new object[3];
args[0] = exp;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}

/// <summary>
/// Negation as failure. Succeeds with cframe unchanged, adding no bindings, only when
/// MatchDisjunction returns the KStream.theEmptyStream instance itself. Any other result counts as
/// a match and makes this method fail, and any bindings that MatchDisjunction made are discarded.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)MatchDisjunction(exp, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

/// <summary>
/// Entry point for terms whose functor is DotType. Following first arguments, the accepted shape
/// nests as Dot, Dot, Call, Dot, Call, with ScanFirstPattern applied to the innermost first
/// argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
return MatchDisjunctionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires a non-empty argument list. The first argument must pass MatchNestedDisjunction, and
/// each resulting frame goes to delayed call 35 with the rest of the list, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjunctionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchNestedDisjunction(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
int callIndex = 35;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Accepts exactly one argument and matches it with MatchInnerRuleTerm. This is the same length
/// rule the Bind methods use; zero or two-plus arguments fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRuleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return MatchInnerRuleTerm(exp.car, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Same IdType functor check as MatchRuleTerm, but hands the arguments to
/// MatchInnerStrikethroughArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerRuleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null) {
return MatchInnerStrikethroughArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Same test as MatchStrikethroughArgs: exactly one argument, equalp to Strikethrough. The frame is
/// returned without new bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerStrikethroughArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Strikethrough))) {
return cframe;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// DotType functor check, one level below MatchDisjunction. The argument list goes to
/// MatchNestedDisjunctionArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
return MatchNestedDisjunctionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires a non-empty list. The first argument must pass MatchCall, and each resulting frame goes
/// to delayed call 34 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedDisjunctionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchCall(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
int callIndex = 34;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds SymbolH1 to the only element of a one-element list; any other length fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolH12(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolH1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// CallType functor check. The argument list goes to MatchCallArgs2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null) {
return MatchCallArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires a non-empty list. The first argument must pass MatchCallDisjunction, and each resulting
/// frame goes to delayed call 33 with the rest of the list, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchCallDisjunction(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
int callIndex = 33;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds ColumnsRest to the whole remaining list and never fails, so any number of trailing
/// arguments, including none, is accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColumnsRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindColumnsRestSegment2(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColumnsRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The segment runs from exp to Compound.nil and so covers every remaining element. For example,
// exp = (a b) binds ColumnsRest to a segment over a and b. When exp is Compound.nil, the segment
// runs from nil to nil.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ColumnsRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// DotType functor check inside a call. The argument list goes to MatchCallDisjunctionArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
return MatchCallDisjunctionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires a non-empty list. The first argument must pass MatchInnerCall, and each resulting frame
/// goes to delayed call 32 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallDisjunctionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchInnerCall(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
int callIndex = 32;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds SymbolC1 to the only element of a one-element list; an empty or longer list gives the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolC12(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolC1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// CallType functor check at the innermost level. The argument list goes to MatchInnerCallArgs2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null) {
return MatchInnerCallArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires a non-empty list. The first argument is scanned by ScanFirstPattern, and each resulting
/// frame goes to delayed call 31 with the rest of the list, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerCallArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ScanFirstPattern(exp.car, cframe, env, globals);
PatternClosureAtom self = this;
int callIndex = 31;
object[] args = new object[3];
args[0] = exp.cdr;
args[1] = env;
args[2] = globals;
return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds SplitRest to the whole remaining list as a segment. Like BindColumnsRest2, it accepts any
/// length, including an empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindSplitRestSegment2(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The segment spans exp up to Compound.nil. The frame returned by addBinding is the single
// solution.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SplitRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
}

}// namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
