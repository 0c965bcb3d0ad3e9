/*
 * Runs one of four argument-matching closures, chosen by closureid, and then evaluates a body in
 * the closure's environment extended by a matching frame of bindings. Matching is written in
 * continuation style. Helper methods return a Flowable of frames, and each later step is scheduled
 * by wrapping a numeric label and a state array in GenericInternalFunction or GenericPromise,
 * which calls back into call. In call, a switch maps the label to the next method. Matchers and
 * bodies share values only through symbols from MappingSymbols bound in the frame, such as
 * CompleteNameSymbol, NativeName, AvoidCountsFlag or Find.
 */
using System;

namespace Zenletia.VBUpgrade.Closures18
{
/// <summary>
/// The closure id given at construction decides which matcher and body apply runs, and getcopy
/// keeps that id.
/// </summary>
[Serializable()]
public class MatchClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matcher for closure id 3. The first argument must have a native name, from
/// GetNativeCompleteName, that is not null, and the remaining arguments are then bound as one
/// segment. Three stages are chained by flatmap: the label 9 path binds CompleteNameSymbol and
/// NativeName, label 11 keeps only frames that pass the null test, and label 12 binds the rest. An
/// empty argument list gives the empty stream, which apply treats as a failed match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Each match starts from the empty PairFrame, so no bindings from an earlier call leak in.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// State holds env and globals because the label 11 continuation runs later, once per frame
// produced by MatchExpression.
int label = 11;
object[] state = new object[2];
state[0] = env;
state[1] = globals;
// For arguments (a b c), CompleteNameSymbol is bound to a and NativeName to the native name of a,
// and AvoidCountsFlag is bound to the segment (b c). With a single argument that segment is empty.
return MatchExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds everything from exp up to the end of the list as one segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return AddSegmentBinding(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The assignment yields the extended frame itself, which serves as a one-frame Flowable for the
// next flatmap.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.AvoidCountsFlag, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Returns FALSE when NullPredicate applied to the NativeName binding gives a head other than
/// FALSE, and TRUE otherwise. As a result, label 11 keeps a frame only when the native name is not
/// null. env must already include the frame that binds NativeName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.NativeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
result = falseResult;
}
else
result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
;
return result;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindAndMatchExpression(exp, cframe, env, globals);
}
/// <summary>
/// Binds CompleteNameSymbol to the first argument, then hands the frame to AdjoinAndMatch through
/// label 9, where the native name is looked up.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndMatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.CompleteNameSymbol, exp));
result =
cframe;
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinAndMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchAfterBinding(cframe, env, globals);
}
/// <summary>
/// Adjoins the frame so that CompleteNameSymbol is visible, then applies GetNativeCompleteName to
/// it. Through label 8, each value the call yields is bound as NativeName in a copy of this frame,
/// giving one frame per value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterBinding(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env = env.adjoin(cframe);
return env.lookupVariable(MappingSymbols.GetNativeCompleteName).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { cframe, env, globals }));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.NativeName, exp));
return cframe;
}
/// <summary>
/// Body of closure id 3: calls GetMapAllSources with the native name followed by the
/// AvoidCountsFlag segment, joined by crossAppend. env must be the closure environment adjoined
/// with a frame from EvaluateSequence.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendMatchedSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.NativeName).crossCons(env.lookupVariable(MappingSymbols.AvoidCountsFlag).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
/// <summary>
/// Matcher for closure id 2. The first argument is bound as CompleteNameSymbol, and the frame is
/// kept only when StringPredicate accepts it. Label 6 then matches the remaining arguments and sets
/// AvoidCountsFlag. An empty argument list gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
int label = 6;
object[] state = new object[3];
state[0] = exp.cdr;
state[1] = env;
state[2] = globals;
// State captures the arguments after the first one, so the label 6 continuation can match them
// against each surviving frame.
return ResolveMatchResult(BindVariableMatch(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItemsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchWithInterleave(exp, cframe, env, globals);
}
/// <summary>
/// Accepts either no further arguments, binding AvoidCountsFlag to FALSE, or exactly one item that
/// MatchFirstItem accepts, binding it to TRUE. Trace: rest nil builds (FALSE), whose cdr is nil, so
/// FALSE is bound. Rest (x) with x accepted goes through label 5, which builds (TRUE) from the cdr
/// of (x). Rest (x y) fails, because label 5 builds (TRUE y) and BindSingleElement rejects a cdr
/// that is not nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
bool condition = (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp));
if (!condition)
{
return BindSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
}
else
{
result = MatchFirstItem(exp.car, cframe, env, globals);
condition = (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!condition)
{
int label = 5;
object[] state = new object[3];
state[0] = exp;
state[1] = env;
state[2] = globals;
// interleave merges the TRUE branch with the FALSE branch. The FALSE branch here is built as
// (FALSE x ...), whose cdr is not nil, so only the TRUE branch can yield frames.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state)).interleave(BindSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
}
// Reached when the first remaining item does not match. Because exp is not nil, this branch also
// yields the empty stream and the match fails.
return BindSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)
;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchFunctorArguments(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only for a one-element list, binding that element to AvoidCountsFlag. Nil or a longer
/// list gives the empty stream. Callers put the flag value in front of the leftover arguments, so
/// this length check also confirms that no arguments remain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.AvoidCountsFlag, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds when WfeHelper.wfeFunctorCheckExpression returns a non-null result for the item and
/// AvoidCountsArrow, and FinishMatch finds that result's cdr is nil. A null result gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// exp is reassigned to the helper's result, so the cast below applies to what the helper returned,
// not to the original item.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MappingSymbols.AvoidCountsArrow)) != null)
{
return FinishMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Yields the frame unchanged when nothing follows, and the empty stream otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Filters a candidate frame with the StringPredicate test in TryMatchRemainder. An empty candidate
/// or an empty test result gives the empty stream. A single FALSE drops the frame, and any other
/// single value keeps it. A multi-valued result goes through label 4, which yields the frame once
/// per value that is not FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
bool condition = (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
if (!condition)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
result = null;
// The cast holds on this path because BindVariableMatch returns the extended frame itself.
result = TryMatchRemainder(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
condition = (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
if (!condition)
{
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// A singleton result is compared directly with Globals.FALSE; other results are checked value by
// value in label 4.
condition = !(result.isSingletonStream());
if (!condition)
{
condition = (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!condition)
{
result = matchresult;
}
else
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
;
}
else
{
int label = 4;
object[] state = new object[1];
state[0] = matchresult;
result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
}
return result;
}
/// <summary>
/// Applies StringPredicate to the CompleteNameSymbol binding, so env must already include the
/// candidate frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchRemainder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.CompleteNameSymbol, exp));
return cframe;
}
/// <summary>
/// Body of closure id 2: fills KTableRes through a chain of lookups for the bound name, each tried
/// only while the earlier ones left it null. The order is customer-specific mappings (only when
/// IsCustomerSpecificMapsEnabled is not FALSE), custom mappings, the extensibility map, and then
/// MapsTable through Gethash. When AvoidCountsFlag is FALSE, statistics are recorded next. The last
/// resort calls GetMapAllSources on the name's alias with the result of calling AvoidCountsArrow
/// with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatchProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// KTableRes is defined as nil first, so the NullPredicate tests below have a value even when the
// customer-specific step is skipped. Each statement below has the form test ? TRUE : setVariable,
// so the assignment is skipped when the test is FALSE. forceAllSolutions makes every step run in
// order, because each step is kept only for its assignment.
env.defineVariable(MappingSymbols.KTableRes, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
(env.lookupVariable(MappingSymbols.IsCustomerSpecificMapsEnabled).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.CustomerSpecificMappingsGetLambda).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.CustomMappingsGetLambda).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(env.lookupVariable(MappingSymbols.MapsTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
(env.lookupVariable(MappingSymbols.AvoidCountsFlag).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : RunSexecutingStep(env, globals)).forceAllSolutions();
(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.AvoidCountsArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
// Returns whatever the last executed assignment stored, or the initial nil when no assignment ran.
return env.lookupVariable(MappingSymbols.KTableRes);
}
/// <summary>
/// Statistics step of ExecuteMatchProgram, run only when AvoidCountsFlag is FALSE and before the
/// alias fallback. The not-null flag it reports therefore reflects only the earlier lookups. When
/// SupportTypingAssessment returns something other than FALSE, it applies the callable built by
/// MUtils.the_sexecuting from AddVbaAssessmentMapAccessStats and CodeStats to the name.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSexecutingStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(env.lookupVariable(MappingSymbols.SupportTypingAssessment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.AddVbaAssessmentMapAccessStats, env.lookupVariable(MappingSymbols.CodeStats)).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
if (env.lookupVariable(MappingSymbols.GeneratingStatistics).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable addInformation = env.lookupVariable(MappingSymbols.AddInformationToPmeQuery);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable completeName = env.lookupVariable(MappingSymbols.CompleteNameSymbol);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull;
// notNull becomes FALSE when NullPredicate accepts KTableRes, and TRUE otherwise; for example, a
// hit in MapsTable is reported as TRUE.
if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
notNull = falseResult;
}
else
notNull = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
;
// The argument list is (name notNull). ExecuteMatchProgram only forces this result and then
// discards it.
return addInformation.apply(completeName.crossCons(notNull.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
;
}
else
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
;
}
/// <summary>
/// Matcher for closure id 1: binds Whatever to the whole argument list as a segment. No test is
/// made on the arguments, and an empty list is bound the same way.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return BindSegmentVariable(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.Whatever, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Body of closure id 1; env is not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyCompound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}

/// <summary>
/// Matcher for closure id 0, taking two strings. The characters of the first are bound to Find, and
/// label 1 then requires exactly one more argument, a string, in which MatchSegmentPattern searches
/// for Find. A missing argument, a non-string argument or extra arguments give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
int label = 1;
object[] state = new object[3];
state[0] = exp.cdr;
state[1] = env;
state[2] = globals;
return MatchStringElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one remaining argument: nil, or a list whose cdr is not nil, fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return MatchStringPattern(exp.car, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentPattern(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches the character list for Find from left to right. SymbolStr1 is bound to a segment from
/// iseg, the list start, up to exp, the current position, so it holds the prefix before a match.
/// MatchSegmentRemainder compares Find at exp and binds SymbolStr2 to the suffix after it. The
/// first successful position is returned at once, interleaved with a label 0 promise that later
/// resumes the search one character further, so later occurrences are produced lazily.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// pframe keeps the frame without the SymbolStr1 binding, so the resumed search binds a fresh
// prefix instead of stacking a second binding on this one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultstream = null;
// The prefix starts empty, because iseg and exp are the same list on the first call.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iframe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.SymbolStr1, iframe));
// Trace with Find (a b) and list (x a b y): at x the comparison fails, exp moves to (a b y) and
// the prefix becomes (x). At a the comparison succeeds with SymbolStr2 (y), and the promise later
// restarts at (b y) with the prefix (x a).
while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if ((resultstream = MatchSegmentRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
int label = 0;
object[] state = new object[5];
state[0] = exp;
state[1] = iseg;
state[2] = pframe;
state[3] = env;
state[4] = globals;
return resultstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, label, state));
}
exp = exp.cdr;
// setEnd changes the segment object already bound in cframe, so the next attempt sees the longer
// prefix without a new binding.
iframe.setEnd(exp);
}
// Reached when exp is nil, including an empty list at entry. This attempt succeeds only when Find
// is empty, with the whole list as prefix and nil as suffix.
return MatchSegmentRemainder(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentElements(exp, cframe, env, globals);
}
/// <summary>
/// Compares the Find segment element by element with equalp against exp, from the segment's start
/// to its end. A mismatch, or exp running out first, gives the empty stream. On success, exp points
/// just past the match and is bound as SymbolStr2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg2 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg1 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment_value_temp = cframe.getBinding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.Find).firstValue();
if ((segment_value_temp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
{
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iframe = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment_value_temp;
iseg2 = iframe.getEnd();
iseg1 = iframe.getStart();
}
else
{
// On this path, BindCharSegment always binds Find to a SegmentAtom. Any other value ends matching
// with an exception instead of a failed match.
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
// The loop stops on reference equality with the segment end. Find ends at nil, so its whole
// character list is compared.
while ((iseg1 != iseg2))
{
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if (!(exp.car.equalp(iseg1.car)))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
iseg1 = iseg1.cdr;
exp = exp.cdr;
}
return MatchAfterSegment(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindRemainingSegment(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.SymbolStr2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindCharSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Find to every character of the first string, as a segment ending at nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.Find, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Resumes a step scheduled earlier. label selects the continuation, state holds the values
/// captured when it was scheduled, and arg is the current stream element, usually a frame. Labels
/// 13, 7, 3 and 2 run a closure body in the closure's own env adjoined with the head of arg. That
/// environment is stored in the static InternalFunction.addjoinresult before it is passed on.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
switch (label)
{
case 13:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
value = AppendMatchedSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 12:
value = BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 11:
Zenletia.Kablok.Runtime.evaluator.streams.Flowable r11 = null;
// Runs the native-name null test with the frame adjoined. A singleton other than FALSE keeps the
// frame, FALSE drops it, and a multi-valued result is filtered per value through label 10.
if ((r11 = NegateMatchResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (r11.isSingletonStream())
{
if (r11 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
return arg;
}
value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
value = r11.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { arg }));
}
}
else
{
value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 10:
{
// Yields the captured frame for a value that is not FALSE.
if ((arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
case 9:
value = AdjoinAndMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 8:
value = BindExpressionVariable(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 7:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
value = ExecuteMatchProgram(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 6:
value = MatchSequenceItemsInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 5:
// The first remaining item has matched. The cdr of state[0] must be nil for (TRUE) to be a
// one-element list that binds AvoidCountsFlag to TRUE.
value = BindSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
;
break;
case 4:
bool isFalse = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
{
// Same per-value filter as label 10, applied to StringPredicate results in ResolveMatchResult.
if (isFalse == false)
{
value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
break;
case 3:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
value = ReturnEmptyCompound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 2:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
value = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 1:
value = MatchPatternElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
// Resumes the substring search one character past the position that last matched, starting from
// the frame that does not yet bind SymbolStr1.
value = MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
}
return value;
}
/// <summary>
/// Set by the constructor; apply selects a matcher only for values 0 to 3.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only env is passed to the base class.
/// </summary>
public MatchClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}
/// <summary>
/// Runs the selected matcher on args. When exp is CallXOperator, every matching frame is passed
/// through flatmap to the body, which gives all solutions. For any other exp, only the first frame
/// from getHead is used.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rfirst = null;

switch (closureid)
{
case 3:
if ((rfirst = EvaluateSequence(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != MappingSymbols.CallXOperator)
{
result = AppendMatchedSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rfirst.getHead()), globals);
}
else
{
int label = 13;
object[] state = new object[1];
state[0] = globals;
result = rfirst.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
}
break;
case 2:
if ((rfirst = MatchSequenceItems(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != MappingSymbols.CallXOperator)
{
result = ExecuteMatchProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rfirst.getHead()), globals);
}
else
{
int label = 7;
object[] state = new object[1];
state[0] = globals;
result = rfirst.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
}
break;
case 1:
if ((rfirst = StartSegmentMatch(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != MappingSymbols.CallXOperator)
{
result = ReturnEmptyCompound(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rfirst.getHead()), globals);
}
else
{
int label = 3;
object[] state = new object[1];
state[0] = globals;
result = rfirst.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
}
break;
case 0:
if ((rfirst = MatchPatternList(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != MappingSymbols.CallXOperator)
{
result = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rfirst.getHead()), globals);
}
else
{
int label = 2;
object[] state = new object[1];
state[0] = globals;
result = rfirst.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
}
}
break;
}
// With no match, CallXOperator gives the empty stream, a SymbolAtom exp is returned unchanged, and
// any other exp raises OutOfTheLanguageException.
if ((rfirst == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if ((exp != MappingSymbols.CallXOperator))
{
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
{
return exp;
}
else
{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
return result;
}


/// <summary>
/// Copies the closure for another environment with the same closureid; null is passed for globals,
/// which the constructor does not use.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new MatchClosure3(closureid, env, null);
}
}//END OF MatchClosure3
} //end of namespace Zenletia.VBUpgrade.Closures18
