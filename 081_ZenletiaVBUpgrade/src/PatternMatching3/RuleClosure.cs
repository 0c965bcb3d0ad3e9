/*
 * Implements a pattern-matching rule closure whose closureid picks one of four rule bodies. apply
 * matches the argument list against a pattern, adjoins the bound frame to the captured environment
 * and evaluates that rule's rewrite. Rule 0 takes an array expression and its indexes, resolves
 * the control type through the symbol table, and appends per-index initialisation forms to
 * WfcControlArrayMembersInitialization by mapping a new rule 1 or rule 2 closure over the indexes.
 * Rules 1 and 2 each build a call form for one index, and rule 3 rewrites a TypeMarker-typed form
 * with a name and indexes into a RubyObject form. Matchers return either a Frame, which callers
 * use directly as a one-solution result whose head is that frame, or KStream.theEmptyStream for no
 * match; call resumes flatmap continuations by label.
 */
#pragma warning disable 109
using System;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching3 {
/// <summary>
/// Rule closure whose behaviour is fixed by closureid at construction; getcopy keeps the id, so a
/// copy in another environment runs the same rule.
/// </summary>
[Serializable()]
public class RuleClosure : ClosureAtom{
 /// <summary>
 /// Rule 3 pattern ((TypeMarker ControlArrayTag T) name index...). The first element must match the
 /// keyword form, which binds ObjectType to T, and flatmap resumes through call label 2 with the
 /// remaining elements. For example, args ((TypeMarker ControlArrayTag T) n 1 2) bind ObjectType=T,
 /// Name=n and Indexes to a segment over (1 2). An empty argument list yields no solutions.
 /// </summary>
 public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// The GenericInternalFunction state is (cdr, env, globals), which matches how call label 2 unpacks
// state[0..2]; the frame from MatchKeywordForm arrives there as arg.
if (exp != Compound.nil) { return this.MatchKeywordForm((exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, (exp).cdr, env, globals)); } else { return KStream.theEmptyStream; }
}
/// <summary>
/// Binds Name to the first element after the keyword form and passes the rest to BindSegment. If
/// nothing follows, the match fails with the empty stream, so a name is required while indexes may
/// be absent.
/// </summary>
public Flowable BindHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil) { cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)(exp).car)); exp = (Compound)(exp).cdr; } else { return KStream.theEmptyStream; }
return this.BindSegment(exp, exp, cframe, env, globals)
;
}
/// <summary>
/// Wraps the remaining elements, which may be nil, in a SegmentAtom bound to Indexes; iseg is not
/// read. Returns the extended frame as the single solution.
/// </summary>
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(ParserSymbols.Indexes, (Flowable)new SegmentAtom(exp, (Compound)(Compound.nil))))
;
}
/// <summary>
/// wfeFunctorCheckExpression gives null when exp is not headed by TypeMarker; otherwise the cdr of
/// its result holds the arguments checked by MatchOptionalElse.
/// </summary>
public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeMarker);
if (exp != null) {
return this.MatchOptionalElse(((Compound)exp).cdr, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Accepts exactly two arguments whose first equals ControlArrayTag under equalp, and binds
/// ObjectType to the second; any other length or first element returns the empty stream.
/// </summary>
public Flowable MatchOptionalElse(Compound exp, Frame cframe, Environment env, Globals globals)
{
bool synthIfCond132 = !((int)(exp).Length() == 2);
if (synthIfCond132.Equals(false))
{
synthIfCond132 = (exp).car.equalp((Sexp)SexpressionAtomTable.ControlArrayTag);
if (synthIfCond132.Equals(false))
{
return KStream.theEmptyStream;
}
else
{
exp = (Compound)(Compound)(exp).cdr;
cframe = cframe.addBinding(new Binding(ParserSymbols.ObjectType, (Flowable)(exp).car));
exp = (Compound)(Compound)(exp).cdr;
return cframe;
}
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Rebuilds a form from the frame's bindings by applying RubyObject to a three-element list: a
/// TypeMarker form over ControlArrayTag and ObjectType, the Name value, and VbProp applied to
/// ArrayElementsName and Indexes. With ObjectType T, Name n and Indexes s, the argument order is
/// (TypeMarker(ControlArrayTag T), n, VbProp(ArrayElementsName s)).
/// </summary>
public Flowable ExpandCondition(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.TypeMarker).apply(((Sexp)SexpressionAtomTable.ControlArrayTag).crossCons(env.lookupVariable(ParserSymbols.ObjectType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Sexp)SexpressionAtomTable.ArrayElementsName).crossCons(env.lookupVariable(ParserSymbols.Indexes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
;
}
/// <summary>
/// Rule 0 pattern: exactly two arguments, bound in order to Array and Indexes; any other count
/// returns the empty stream, and apply then handles the no-match case.
/// </summary>
public Flowable MatchTwoTerms(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
if ((int)(exp).Length() == 2)
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Array, (Flowable)(exp).car));
exp = (Compound)(Compound)(exp).cdr;
cframe = cframe.addBinding(new Binding(ParserSymbols.Indexes, (Flowable)(exp).car));
exp = (Compound)(Compound)(exp).cdr;
return cframe;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// The steps must run in this order because each reads variables that the previous one defined.
/// ControlType comes from GetType on SymbolTable applied to Array and is then unwrapped by
/// ResolveBindingForm. TypeCompleteName comes from GetCompleteName on that type, and ArrayName
/// comes from ExpandMatchedForm. forceAllSolutions forces each definition's stream before the next
/// lookup.
/// </summary>
public Flowable ExpandDefinition(Environment env, Globals globals)
{
((Sexp)env.defineVariable(ParserSymbols.ControlType, MUtils.the_sexecuting(ParserSymbols.GetType, env.lookupVariable(ParserSymbols.SymbolTable)).apply(env.lookupVariable(ParserSymbols.Array).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
// Replaces ControlType by T when GetType returned a (TypeMarker ControlArrayTag T) form, so
// TypeCompleteName is computed from the element type.
env.setVariable(ParserSymbols.ControlType, this.ResolveBindingForm(env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(ParserSymbols.TypeCompleteName, MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTable)).apply(env.lookupVariable(ParserSymbols.ControlType).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(ParserSymbols.ArrayName, this.ExpandMatchedForm(env, globals))).forceAllSolutions();
// Appends one form to WfcControlArrayMembersInitialization through Segment. The outer test holds
// only when TypeCompleteName equals neither TabDlgSSTabName nor M4TabStripName (the label 1 and
// label 0 chain computes that or) and IsVb6ActivexToInstrinsic is non-FALSE for it. If it holds, a
// ControlType equal to the dotted MSComDlgName/CommonDialogName identifier goes to
// Generatecommondialogarrayelemadd with Array, ArrayName and Indexes; any other type maps rule 2
// over Indexes. Otherwise rule 1 is mapped, so a tab-strip name always takes the rule 1 path.
return env.setVariable(ParserSymbols.WfcControlArrayMembersInitialization, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.WfcControlArrayMembersInitialization).crossAppend((((env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons(((Sexp)SexpressionAtomTable.TabDlgSSTabName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, env, globals)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(ParserSymbols.IsVb6ActivexToInstrinsic).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() != Globals.FALSE ? env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.ControlType).crossCons(env.lookupVariable(ParserSymbols.TypeDotMarker).apply(env.lookupVariable(ParserSymbols.IdMarker).apply(((Compound)(SexpressionAtomTable.UnsetCompound62 != null ? SexpressionAtomTable.UnsetCompound62 : (SexpressionAtomTable.UnsetCompound62 = new Compound((Sexp)SexpressionAtomTable.MSComDlgName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(((Compound)(SexpressionAtomTable.UnsetCompound61 != null ? SexpressionAtomTable.UnsetCompound61 : (SexpressionAtomTable.UnsetCompound61 = new Compound((Sexp)SexpressionAtomTable.CommonDialogName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? env.lookupVariable(ParserSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(ParserSymbols.Indexes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : env.lookupVariable(ParserSymbols.Generatecommondialogarrayelemadd).apply(env.lookupVariable(ParserSymbols.Array).crossCons(env.lookupVariable(ParserSymbols.ArrayName).crossCons(env.lookupVariable(ParserSymbols.Indexes).crossCons((Flowable)Compound.nil))), (Flowable)null, globals) : env.lookupVariable(ParserSymbols.MapSegment).apply(new RuleClosure(1, env, globals).crossCons(env.lookupVariable(ParserSymbols.Indexes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals))
;
}
/// <summary>
/// Continuation for label 1 over the TabDlgSSTabName comparison. A non-symbolic result throws, and
/// a non-FALSE result is returned unchanged. FALSE falls through to comparing TypeCompleteName with
/// M4TabStripName, and label 0 normalises that result, so the overall value is the or of both
/// comparisons.
/// </summary>
public Flowable ReduceTruthValue(Sexp arg, Environment env, Globals globals)
{
bool synthIfCond260_7 = !(arg).symbolicP();
if (synthIfCond260_7.Equals(false))
{
throw new UnknownErrorException("Condition not reducible to constant")
;
}
bool synthIfCond261_9 = !(arg == Globals.FALSE);
if (synthIfCond261_9.Equals(false))
{
return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons(((Sexp)SexpressionAtomTable.M4TabStripName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, env, globals));
} else { return arg; }
}
/// <summary>
/// Continuation for label 0: rejects non-symbolic results with UnknownErrorException, returns
/// Globals.FALSE for FALSE, and returns any other value unchanged.
/// </summary>
public Flowable ResolveFalseTest(Sexp arg, Environment env, Globals globals)
{
bool synthIfCond240_7 = !(arg).symbolicP();
if (synthIfCond240_7.Equals(false))
{
throw new UnknownErrorException("Condition not reducible to constant")
;
}
bool synthIfCond241_9 = !(arg == Globals.FALSE);
if (synthIfCond241_9.Equals(false))
{
return Globals.FALSE;
} else { return arg; }
}
/// <summary>
/// Rule 2 pattern: exactly one argument, bound to LetterX. The condition is false only for a
/// non-empty list whose cdr is nil, so (5) matches while () and (5 6) give the empty stream.
/// </summary>
public Flowable MatchSingleValue(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
if ((exp == Compound.nil || (exp).cdr != Compound.nil).Equals(false))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, (Flowable)(exp).car));
return cframe;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Builds a Call form for one index. The target is Dot of Array and an IdKeyword over the AddName
/// atom. The single argument is an IdKeyword over MappControlarrayname of ArrayName and LetterX,
/// with UnderscoreAtName removed by RemoveSubstr.
/// </summary>
public Flowable BuildPrimaryRule(Environment env, Globals globals)
{
// UnsetCompound63 is built on first use and stored, so later calls reuse the same one-element
// list.
return env.lookupVariable(ParserSymbols.Call).apply(env.lookupVariable(ParserSymbols.Dot).apply(env.lookupVariable(ParserSymbols.Array).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(((Compound)(SexpressionAtomTable.UnsetCompound63 != null ? SexpressionAtomTable.UnsetCompound63 : (SexpressionAtomTable.UnsetCompound63 = new Compound((Sexp)SexpressionAtomTable.AddName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.RemoveSubstr).apply(env.lookupVariable(ParserSymbols.MappControlarrayname).apply(env.lookupVariable(ParserSymbols.ArrayName).crossCons(env.lookupVariable(ParserSymbols.LetterX).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)SexpressionAtomTable.UnderscoreAtName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
;
}
/// <summary>
/// Same one-argument pattern as MatchSingleValue, used by rule 1 to bind LetterX.
/// </summary>
public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
if ((exp == Compound.nil || (exp).cdr != Compound.nil).Equals(false))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, (Flowable)(exp).car));
return cframe;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Like BuildPrimaryRule, but dots Array with the SetIndexName atom and adds a second call
/// argument: Funcall of the CTypeName identifier on ToRes of LetterX and the ShortName identifier.
/// The index therefore appears both inside the mapped name and as a converted value.
/// </summary>
public Flowable BuildAlternateRule(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.Call).apply(env.lookupVariable(ParserSymbols.Dot).apply(env.lookupVariable(ParserSymbols.Array).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(((Compound)(SexpressionAtomTable.UnsetCompound66 != null ? SexpressionAtomTable.UnsetCompound66 : (SexpressionAtomTable.UnsetCompound66 = new Compound((Sexp)SexpressionAtomTable.SetIndexName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.RemoveSubstr).apply(env.lookupVariable(ParserSymbols.MappControlarrayname).apply(env.lookupVariable(ParserSymbols.ArrayName).crossCons(env.lookupVariable(ParserSymbols.LetterX).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)SexpressionAtomTable.UnderscoreAtName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Funcall).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(((Compound)(SexpressionAtomTable.UnsetCompound65 != null ? SexpressionAtomTable.UnsetCompound65 : (SexpressionAtomTable.UnsetCompound65 = new Compound((Sexp)SexpressionAtomTable.CTypeName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.LetterX).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(((Compound)(SexpressionAtomTable.UnsetCompound64 != null ? SexpressionAtomTable.UnsetCompound64 : (SexpressionAtomTable.UnsetCompound64 = new Compound((Sexp)SexpressionAtomTable.ShortName, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
;
}
/// <summary>
/// Derives ArrayName from the head of Array by trying patterns in order. (IdMarker n) binds Name,
/// and (DotMarker f (IdMarker n)) binds Form and Name; both paths rebind Array to ToRes of itself
/// and return n. Any other head evaluates ToRes on Array, discards the result and returns Array
/// itself.
/// </summary>
public Flowable ExpandMatchedForm(Environment env, Globals globals)
{
Sexp h = env.lookupVariable(ParserSymbols.Array).getHead();
Flowable res = null;
Frame frame172 = PairFrame.nil;
// res is reused for each attempt; a non-empty result's head is the match frame, which is adjoined
// before the body runs.
bool synthLetCond172 = (res = this.MatchGuardForm(h, frame172, env, globals)) == KStream.theEmptyStream;
if (synthLetCond172.Equals(false))
{
env = env.adjoin((Frame)res.getHead());
return this.SolveRemainingClauses(env, globals);
}
bool synthLetCond173 = (res = this.MatchClauseForm(h, frame172, env, globals)) == KStream.theEmptyStream;
if (synthLetCond173.Equals(false))
{
env = env.adjoin((Frame)res.getHead());
return this.ApplyRepeatedStep(env, globals);
} else { res = PairFrame.nil; env = env.adjoin((Frame)res.getHead()); return this.FinalizeSolutions(env, globals); }
}
/// <summary>
/// Forces ToRes on Array, discards its result, and returns the Array value as looked up.
/// </summary>
public Flowable FinalizeSolutions(Environment env, Globals globals)
{
env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Array).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
return env.lookupVariable(ParserSymbols.Array);
}
/// <summary>
/// Same steps as SolveRemainingClauses: Array is replaced by ToRes of itself before the bound Name
/// is returned.
/// </summary>
public Flowable ApplyRepeatedStep(Environment env, Globals globals)
{
env.setVariable(ParserSymbols.Array, env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Array).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
return env.lookupVariable(ParserSymbols.Name);
}
/// <summary>
/// Matches a DotMarker-headed form and passes its arguments to BindClauseTest.
/// </summary>
public Flowable MatchClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotMarker);
if (exp != null) {
return this.BindClauseTest(((Compound)exp).cdr, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Binds Form to the first argument and requires exactly one more, which must itself match the
/// IdMarker form; too few or too many arguments give the empty stream.
/// </summary>
public Flowable BindClauseTest(Compound exp, Frame cframe, Environment env, Globals globals)
{
bool synthIfCond235 = (exp == Compound.nil);
if (synthIfCond235.Equals(false))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Form, (Flowable)(exp).car));
exp = (Compound)(exp).cdr;
}
else
{
return KStream.theEmptyStream;
}
bool synthIfCond238 = (exp == Compound.nil || (exp).cdr != Compound.nil);
if (synthIfCond238.Equals(false))
{
return this.MatchClauseBody((exp).car, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
public Flowable MatchClauseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
if (exp != null) {
return this.BindClauseValue(((Compound)exp).cdr, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// The IdMarker form must carry exactly one element, which is bound to Name.
/// </summary>
public Flowable BindClauseValue(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp == Compound.nil || (exp).cdr != Compound.nil).Equals(false))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)(exp).car));
return cframe;
} else { return KStream.theEmptyStream; }
}
public Flowable SolveRemainingClauses(Environment env, Globals globals)
{
// The ToRes result replaces Array and is forced before Name is returned as the array name.
env.setVariable(ParserSymbols.Array, env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Array).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
return env.lookupVariable(ParserSymbols.Name);
}
/// <summary>
/// Matches a bare IdMarker-headed form; ExpandMatchedForm tries it before MatchClauseForm.
/// </summary>
public Flowable MatchGuardForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
if (exp != null) {
return this.BindGuardValue(((Compound)exp).cdr, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
public Flowable BindGuardValue(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp == Compound.nil || (exp).cdr != Compound.nil).Equals(false))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)(exp).car));
return cframe;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Returns T when ControlType's head is (TypeMarker ControlArrayTag T), through MatchLetForm
/// binding Type. Otherwise BindExpression binds Type to the whole head, so a plain type is returned
/// as it is.
/// </summary>
public Flowable ResolveBindingForm(Environment env, Globals globals)
{
Sexp h = env.lookupVariable(ParserSymbols.ControlType).getHead();
Flowable res = null;
Frame frame176 = PairFrame.nil;
bool synthLetCond176 = (res = this.MatchLetForm(h, frame176, env, globals)) == KStream.theEmptyStream;
if (synthLetCond176.Equals(false))
{
env = env.adjoin((Frame)res.getHead());
return env.lookupVariable(ParserSymbols.Type);
}
bool synthLetCond177 = (res = this.BindExpression(h, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
if (synthLetCond177.Equals(false))
{
env = env.adjoin((Frame)res.getHead());
return env.lookupVariable(ParserSymbols.Type);
} else { throw new OutOfTheLanguageException((Flowable)SexpressionAtomTable.MatchCaseText); }
}
/// <summary>
/// Catch-all pattern: binds Type to expr without any checks and returns the frame.
/// </summary>
public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable)expr));
return cframe;
}
public Flowable MatchLetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeMarker);
if (exp != null) {
return this.BindLetBody(((Compound)exp).cdr, cframe, env, globals)
;
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Same shape check as MatchOptionalElse (two arguments, the first equal to ControlArrayTag), but
/// binds Type instead of ObjectType.
/// </summary>
public Flowable BindLetBody(Compound exp, Frame cframe, Environment env, Globals globals)
{
bool synthIfCond170 = !((int)(exp).Length() == 2);
if (synthIfCond170.Equals(false))
{
synthIfCond170 = (exp).car.equalp((Sexp)SexpressionAtomTable.ControlArrayTag);
if (synthIfCond170.Equals(false))
{
return KStream.theEmptyStream;
}
else
{
exp = (Compound)(Compound)(exp).cdr;
cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable)(exp).car));
exp = (Compound)(Compound)(exp).cdr;
return cframe;
}
} else { return KStream.theEmptyStream; }
}
/// <summary>
/// Resumes flatmap continuations by the label given to GenericInternalFunction, where arg is the
/// current solution. State layouts differ by label: label 3 holds only globals and uses the
/// closure's own env; labels 1 and 0 hold env and globals; label 2 holds the rest list, env and
/// globals, with the frame arriving as arg.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable res = null;
switch (label) {
case 3:
// The adjoined environment is stored in the shared InternalFunction.addjoinresult field and then
// read back for ExpandCondition.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
res = this.ExpandCondition(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 2:
res = this.BindHeadThenRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
res = this.ReduceTruthValue(arg, (Environment)state[0], (Globals)state[1]);
break;
case 0:
res = this.ResolveFalseTest(arg, (Environment)state[0], (Globals)state[1]);
break;
}return res;
}
/// <summary>
/// Selects the rule in apply: 0 for the control-array definition, 1 and 2 for per-index call forms,
/// and 3 for the form rewrite.
/// </summary>
public int closureid = 0;
public RuleClosure(int cid, Environment env, Globals globals)
: base(env) {
    closureid = cid;
}
/// <summary>
/// Runs the rule chosen by closureid against args; exp decides how a failed match is reported and
/// whether rule 3 expands every solution.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable res = null;
Flowable rest = null;
bool synthIfCond223 = false
;
switch(this.closureid) { 
case 2:
rest = this.MatchSingleValue(args, env, globals);
synthIfCond223 = rest == KStream.theEmptyStream;
if (synthIfCond223.Equals(false))
{
res = this.BuildPrimaryRule(env.adjoin((Frame)rest.getHead()), globals);
}
break;
case 1:
rest = this.MatchSingleBinding(args, env, globals);
synthIfCond223 = rest == KStream.theEmptyStream;
if (synthIfCond223.Equals(false))
{
res = this.BuildAlternateRule(env.adjoin((Frame)rest.getHead()), globals);
}
break;
case 3:
rest = this.EvaluateSequence(args, env, globals);
synthIfCond223 = rest == KStream.theEmptyStream;
if (synthIfCond223.Equals(false))
{
// Under Callxoperator, every solution is expanded lazily through label 3; otherwise only the first
// frame is expanded.
synthIfCond223 = (exp == ParserSymbols.Callxoperator);
if (synthIfCond223.Equals(false))
{
res = this.ExpandCondition(env.adjoin((Frame)rest.getHead()), globals);
}
else
{
res = rest.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, globals));
}
}
break;
case 0:
rest = this.MatchTwoTerms(args, env, globals);
synthIfCond223 = rest == KStream.theEmptyStream;
if (synthIfCond223.Equals(false))
{
res = this.ExpandDefinition(env.adjoin((Frame)rest.getHead()), globals);
}
break;
}
// On no match: under Callxoperator the result is the empty stream, a symbol exp is returned
// unchanged, and any other exp raises OutOfTheLanguageException.
synthIfCond223 = !(rest == KStream.theEmptyStream);
if (synthIfCond223.Equals(false))
{
synthIfCond223 = !(exp == ParserSymbols.Callxoperator);
if (synthIfCond223.Equals(false))
{
res = KStream.theEmptyStream;
}
else
{
synthIfCond223 = !(exp is SymbolAtom);
if (synthIfCond223.Equals(false))
{
res = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return res;
}
/// <summary>
/// Copies the rule into another environment with the same closureid; globals is passed as null.
/// </summary>
public override ClosureAtom getcopy(Environment env)
 { return new RuleClosure(closureid, env, null);}
}
}
