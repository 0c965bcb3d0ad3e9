/*
 * Implements four pattern-matching rules as one closure, with `closureid` choosing which rule
 * runs. `apply` matches the argument list against the chosen rule's pattern, which yields a Frame
 * of bindings or `KStream.theEmptyStream` on failure. It then evaluates that rule's body in the
 * closure's environment extended with the frame. Alternatives are combined lazily: `interleave`
 * merges one matcher's frames with a `GenericPromise`, and `flatmap` continues through a
 * `GenericInternalFunction`; each carries a label and a captured state array that are later handed
 * to `call`. So every label passed to a promise or function must have a matching case in `call`,
 * with its state in the order that case unpacks it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq {
[System.Serializable]
public class PatternMatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Selects the rule in `apply`: 3, 2, 1 and 0 each have a case; any other value matches none,
/// leaving `evresult` and `launchres` null, so `apply` returns null.
/// </summary>
public int closureid = 0;

/// <summary>
/// `globals` is accepted but not stored; only the id and the base environment are kept.
/// </summary>
public PatternMatchClosure(int cid, Environment env, Globals globals)
 : base(env)
{
 closureid = cid;
}
/// <summary>
/// Rule 3's matcher binds a list of exactly three elements to RsRef, ReadVar and Code in that
/// order, e.g. `(a b c)` gives RsRef=a, ReadVar=b, Code=c. Any other length yields the empty
/// stream. On success the result is a single Frame rather than a stream of frames.
/// </summary>
public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
{
{
Frame mbindings = PairFrame.nil;
if ((exp.Length() == 3))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
mbindings = mbindings.addBinding(new Binding(RuleSymbols.ReadVarSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
mbindings = mbindings.addBinding(new Binding(RuleSymbols.CodeSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
return mbindings;
}
return KStream.theEmptyStream;
}
}

/// <summary>
/// Rule 3's body rebuilds the list `(RsRef ReadVar Code)` from the bindings and passes it to the
/// function bound to `DataReadersRecursiveTransformationSymbol`. So `env` must already be the
/// closure environment adjoined with `BindThreeArguments`' frame.
/// </summary>
public Flowable ApplyBoundArguments(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.CodeSymbol).crossCons(Compound.nil as Flowable))) as Compound, null, globals);
}
/// <summary>
/// Rule 2's matcher binds the first two elements to RsRef and ReadVar, then requires exactly one
/// remaining element, which `AddMatchBinding` binds to Code. The resulting frame is then filtered
/// by `ProcessMatchResult`. Fewer or more than three elements give the empty stream.
/// </summary>
public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
{
{
Frame mbindings = PairFrame.nil;
if (((object)exp != (object)Compound.nil))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (((object)exp != (object)Compound.nil))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.ReadVarSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
// Accepts only when exactly one element is left: `exp` is not nil and its cdr is nil. For `(a b
// c)` the rest here is `(c)` and passes; for `(a b c d)` it is `(c d)` and fails.
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return ProcessMatchResult(AddMatchBinding((((exp) as Sexp) as Compound).car, mbindings, env, globals), env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
}

/// <summary>
/// Acts as a guard on a candidate frame. The frame is kept only if `TestNoMatch`, evaluated in
/// `env` extended with that frame, yields something other than `Globals.FALSE`.
/// </summary>
public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
{
if (((object)matchresult == (object)KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
else
{
{
var matchenv = env.adjoin((matchresult as Frame));
var ms = TestNoMatch(matchenv, globals);
if (((object)ms == (object)KStream.theEmptyStream))
{
return ms;
}
else
{
// A single value is decided at once. Otherwise each value of the stream goes through `call` label
// 10, which returns the frame for every non-FALSE value and drops it for FALSE.
if ((ms as Flowable).isSingletonStream())
{
return (((object)ms == (object)Globals.FALSE) ? KStream.theEmptyStream : matchresult);
}
else
{
return (ms as Flowable).flatmap(new GenericInternalFunction(this, 10, new object[] { matchresult }));
}
}
}
}
}

/// <summary>
/// Negates an equality test. It applies the function bound to `EqualSymbol` to the value of
/// `DataReadersPatternResultSymbol` and a fixed constant. It returns `Globals.FALSE` when the head
/// of that result is anything but FALSE, and `Globals.TRUE` otherwise. None of the frames built
/// here bind the pattern-result variable, so it is found in an enclosing environment.
/// </summary>
public Flowable TestNoMatch(Environment env, Globals globals)
{
return ((object)env.lookupVariable(RuleSymbols.EqualSymbol).apply(env.lookupVariable(RuleSymbols.DataReadersPatternResultSymbol).crossCons(((Sexp)MigrationConstants.z1169083).crossCons(Compound.nil as Flowable)) as Compound, null, globals).getHead() != (object)Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE);
}

/// <summary>
/// Extends rule 2's RsRef and ReadVar frame with a Code binding for the third argument and returns
/// the extended frame.
/// </summary>
public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
{
var mbindings = cframe;
mbindings = mbindings.addBinding(new Binding(RuleSymbols.CodeSymbol, (exp as Flowable)));
return mbindings;
}
/// <summary>
/// Rule 2's body: its result is the value matched as Code.
/// </summary>
public Flowable LookupMatched(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.CodeSymbol);
}
/// <summary>
/// Rule 1's matcher binds RsRef and ReadVar from the first two elements and requires exactly one
/// more. That third element goes to `InterleaveWithPromise`, which tries the two shapes it may
/// have.
/// </summary>
public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
{
{
Frame mbindings = PairFrame.nil;
if (((object)exp != (object)Compound.nil))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.RsRefSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (((object)exp != (object)Compound.nil))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.ReadVarSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return InterleaveWithPromise((exp as Compound).car, mbindings, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
}

/// <summary>
/// Merges the frames of the Dot-shaped alternative (`MatchFunctorBody`) with those of the
/// Assign-shaped one. The Assign alternative is deferred in a `GenericPromise` with label 8 and the
/// state exp, frame, env, globals, which `call` unpacks in that order to reach `DispatchSubject`.
/// </summary>
public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
{
var mbindings = cframe;
Flowable growflow = null;
growflow = MatchFunctorBody(exp, cframe, env, globals);
return growflow.interleave(new GenericPromise(this, 8, new object[] { exp, mbindings, env, globals }));
}
public Flowable DispatchSubject(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchFunctorExpression(exp, cframe, env, globals);
}
/// <summary>
/// Accepts `exp` only when `wfeFunctorCheckExpression` returns non-null for `AssignSymbol`. The cdr
/// of what it returns is treated as the argument list and passed to `FlatMapRest`.
/// </summary>
public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.AssignSymbol)) != null))
{
return FlatMapRest(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first argument must match `MatchFunctorHead`. Each frame it yields continues through `call`
/// label 7 with the remaining arguments, which `TerminateOnEmpty` requires to be exactly one
/// element of any value. So `Assign(Dot(r, Id(x)), y)` matches when r equals RsRef and x has the
/// discarded-member type. An empty argument list gives the empty stream.
/// </summary>
public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (((object)exp != (object)Compound.nil))
{
return MatchFunctorHead((exp as Compound).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { (exp as Compound).cdr, env, globals }));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only when exactly one element remains, returning the frame unchanged; the element
/// itself is not inspected.
/// </summary>
public Flowable TerminateOnEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the Dot expression that is the Assign's first argument; the checks that follow mirror
/// `MatchFunctorBody`'s chain.
/// </summary>
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null))
{
return MatchPairSecond(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first Dot argument must equal, by `equalp`, the first value bound to RsRef in the frame.
/// Then exactly one further argument must remain, and it is passed to `MatchSecondOperand`. An
/// empty list fails before the binding is read.
/// </summary>
public Flowable MatchPairSecond(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!((object)exp == (object)Compound.nil || !(bool)(cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))))
{
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return MatchSecondOperand((exp as Compound).car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires an Id-headed expression and hands its argument list to `MatchTypeCheck`.
/// </summary>
public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null))
{
return MatchTypeCheck(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds when the Id has exactly one argument and `AMHelper.isType` accepts it against
/// `DataReaderDiscardedMemberSymbol`. Because of the `&amp;&amp;`, `isType` is only called once the
/// one-argument shape holds. No binding is added, so the frame comes back as it was.
/// </summary>
public Flowable MatchTypeCheck(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) && (bool)(AMHelper.isType(RuleSymbols.DataReaderDiscardedMemberSymbol, (((exp) as Sexp) as Compound).car, env, globals))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The eagerly evaluated alternative of rule 1: the third argument is itself `Dot(r, Id(x))`,
/// checked by the same steps as the Assign branch's first argument.
/// </summary>
public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null))
{
return MatchPairSecondMatched(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same test as `MatchPairSecond`: the first Dot argument must `equalp` the RsRef binding and
/// exactly one argument must follow.
/// </summary>
public Flowable MatchPairSecondMatched(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!((object)exp == (object)Compound.nil || !(bool)(cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))))
{
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return MatchLastOperand((((Sexp) exp) as Compound).car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires an Id-headed expression for the Dot's last operand.
/// </summary>
public Flowable MatchLastOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null))
{
return MatchTypeSingle(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same one-argument and `isType` check as `MatchTypeCheck`; the frame is returned unchanged.
/// </summary>
public Flowable MatchTypeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) && (bool)(AMHelper.isType(RuleSymbols.DataReaderDiscardedMemberSymbol, (((exp) as Sexp) as Compound).car, env, globals))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 1's body calls the function bound to `SeqSymbol` with no arguments; the frame the caller
/// adjoined into `env` is not read.
/// </summary>
public Flowable ReturnNilStream(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.SeqSymbol).apply(Compound.nil as Compound, null, globals);
}
/// <summary>
/// Rule 0's matcher: the first element must be Id with one argument, bound to RsName by
/// `BindRsName`. Each resulting frame continues through `call` label 5 into `MatchPairRest` with
/// the remaining elements. An empty argument list yields the empty stream.
/// </summary>
public Flowable MatchInitialPair(Compound exp, Environment env, Globals globals)
{
{
Frame mbindings = PairFrame.nil;
if (((object)exp != (object)Compound.nil))
{
return MatchIdFunctor((exp as Compound).car, mbindings, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { (exp as Compound).cdr, env, globals }));
}
else
{
return KStream.theEmptyStream;
}
}
}

/// <summary>
/// Binds ReadVar to the next element and requires exactly one more, the expression tested against
/// the six UpgradeTodo shapes. For `(Id(n) v t)`, RsName=n, ReadVar=v, and t is tried.
/// </summary>
public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
var mbindings = cframe;
if (((object)exp != (object)Compound.nil))
{
mbindings = mbindings.addBinding(new Binding(RuleSymbols.ReadVarSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
exp = (exp as Compound).cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
return InterleaveMatchedFrame((exp as Compound).car, mbindings, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the chain of six alternatives. Alternative 1 is matched at once and interleaved with a
/// promise for label 4. In `call`, label 4 matches alternative 2 and promises label 3, and so on
/// down to label 0, which matches alternative 6 with no further promise.
/// </summary>
public Flowable InterleaveMatchedFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
var mbindings = cframe;
Flowable growflow = null;
growflow = MatchTodoAlternative1(exp, cframe, env, globals);
return growflow.interleave(new GenericPromise(this, 4, new object[] { exp, mbindings, env, globals }));
}
/// <summary>
/// These `Dispatch` methods forward to the matching alternative and are reached only from `call`
/// labels 8 and 4 down to 0.
/// </summary>
public Flowable DispatchTodoAlternative6(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTodoAlternative6(exp, cframe, env, globals);
}
public Flowable DispatchTodoAlternative5(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTodoAlternative5(exp, cframe, env, globals);
}
public Flowable DispatchTodoAlternative4(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTodoAlternative4(exp, cframe, env, globals);
}
public Flowable DispatchTodoAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTodoAlternative3(exp, cframe, env, globals);
}
public Flowable DispatchTodoAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTodoAlternative2(exp, cframe, env, globals);
}
/// <summary>
/// Each `MatchTodoAlternative` method accepts only an `UpgradeTodoSymbol`-headed expression and
/// passes its argument list to the matching `MatchTodoArguments` method.
/// </summary>
public Flowable MatchTodoAlternative6(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments6(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly five arguments; checking the length first means the following cdr steps cannot
/// run off the list. Arguments one, two, three and five are compared by `equalp` with fixed
/// constants, and the fourth with the RsName bound from rule 0's Id. The frame is returned
/// unchanged on success.
/// </summary>
public Flowable MatchTodoArguments6(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169976)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169972)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169153)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
return cframe;
}
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTodoAlternative5(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments5(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same layout as alternative 6, with a different third and fifth constant.
/// </summary>
public Flowable MatchTodoArguments5(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169976)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169987)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169948)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
return cframe;
}
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTodoAlternative4(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments4(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Differs from alternative 6 only in the fifth constant.
/// </summary>
public Flowable MatchTodoArguments4(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169976)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169972)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169984)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
return cframe;
}
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTodoAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments3(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Does not read RsName: the fourth argument is compared with a constant, and the fifth is stepped
/// over without a check, so any value is accepted there. Its second constant also differs from
/// alternative 6's.
/// </summary>
public Flowable MatchTodoArguments3(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169980)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169972)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169981)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
exp = exp.cdr;
return cframe;
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTodoAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments2(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Differs from alternative 6 only in the fifth constant.
/// </summary>
public Flowable MatchTodoArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169976)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169972)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169977)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
return cframe;
}
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTodoAlternative1(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.UpgradeTodoSymbol)) != null))
{
return MatchTodoArguments1(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Like alternative 3, it does not read RsName: four constants are checked and the fifth argument
/// is passed over unchecked. Its second and fourth constants differ from alternative 3's.
/// </summary>
public Flowable MatchTodoArguments1(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((exp.Length() == (long)5))
{
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169970)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169971)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.m169972)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
if (!(bool)(exp.car.equalp((Sexp)MigrationConstants.z1169973)))
{
return KStream.theEmptyStream;
}
else
{
exp = exp.cdr;
exp = exp.cdr;
return cframe;
}
}
}
}
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires an Id-headed expression and passes its argument list to `BindRsName`.
/// </summary>
public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null))
{
return BindRsName(((((exp) as Sexp) as Compound).cdr) as Compound, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindRsName(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
{
cframe = cframe.addBinding(new Binding(RuleSymbols.RsNameSymbol, ((((exp) as Sexp) as Compound).car as Flowable)));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 0's body, the same call as `ReturnNilStream`: applies the `SeqSymbol` function to an empty
/// list.
/// </summary>
public Flowable ReturnNilFrame(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.SeqSymbol).apply(Compound.nil as Compound, null, globals);
}
/// <summary>
/// Runs the rule chosen by `closureid`. When `exp` is not `CallXOperatorSymbol`, only the head
/// frame of the match is used and the body runs once. When it is, `flatmap` runs the body through
/// `call` for every frame (labels 11, 9 and 6). Rule 3 always uses the head frame only.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable launchres = null;
Flowable evresult = null;
switch (closureid)
{
case 3: evresult = BindThreeArguments(args, env, globals);
if (((object)evresult != (object)KStream.theEmptyStream))
{
launchres = ApplyBoundArguments(env.adjoin(evresult.getHead() as Frame), globals);
}
break;
case 2: evresult = BindTwoArguments(args, env, globals);
if (((object)evresult != (object)KStream.theEmptyStream))
{
if (((object)exp != (object)RuleSymbols.CallXOperatorSymbol))
{
launchres = LookupMatched(env.adjoin(evresult.getHead() as Frame), globals);
}
else
{
launchres = evresult.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
}
}
break;
case 1: evresult = MatchTwoArguments(args, env, globals);
if (((object)evresult != (object)KStream.theEmptyStream))
{
if (((object)exp != (object)RuleSymbols.CallXOperatorSymbol))
{
launchres = ReturnNilStream(env.adjoin(evresult.getHead() as Frame), globals);
}
else
{
launchres = evresult.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
}
}
break;
case 0: evresult = MatchInitialPair(args, env, globals);
if (((object)evresult != (object)KStream.theEmptyStream))
{
if (((object)exp != (object)RuleSymbols.CallXOperatorSymbol))
{
launchres = ReturnNilFrame(env.adjoin(evresult.getHead() as Frame), globals);
}
else
{
launchres = evresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
}
}
break;
}
// The failure result depends on `exp`: an empty stream under `CallXOperatorSymbol`, the symbol
// itself when `exp` is a `SymbolAtom`, and an `OutOfTheLanguageException` for anything else.
if (((object)evresult == (object)KStream.theEmptyStream))
{
if (((object)exp == (object)RuleSymbols.CallXOperatorSymbol))
{
return KStream.theEmptyStream;
}
else
{
if ((exp is SymbolAtom))
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return launchres;
}

/// <summary>
/// Produces the same rule bound to another environment; null is passed for `globals` because the
/// constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new PatternMatchClosure(closureid, env, null);
}
/// <summary>
/// Resumes a continuation by its label. `state` holds the values captured when the
/// `GenericInternalFunction` or `GenericPromise` was made, and `arg` is the item `flatmap`
/// supplies; promise labels use only `state`. Labels 11, 9 and 6 adjoin the frame to this closure's
/// own `env`, not one from `state`, and store it in the static `InternalFunction.addjoinresult`
/// before running the body.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label) {
case 11:
InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
return LookupMatched(InternalFunction.addjoinresult, state[0] as Globals);
case 10:
// Label 10 is `ProcessMatchResult`'s per-value filter: the captured frame survives unless the
// value is FALSE.
if (((object)arg != (object)Globals.FALSE))
{
return state[0] as Flowable;
}
else
{
return KStream.theEmptyStream;
}
case 9:
InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
return ReturnNilStream(InternalFunction.addjoinresult, state[0] as Globals);
case 8:
// Label 8 is the deferred Assign alternative of rule 1.
return DispatchSubject(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals);
case 7:
// Label 7 continues `FlatMapRest`, with `arg` as the frame from the first Assign argument and
// `state[0]` as the arguments after it.
return TerminateOnEmpty(state[0] as Compound, (arg as Frame), state[1] as Environment, state[2] as Globals);
case 6:
InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
return ReturnNilFrame(InternalFunction.addjoinresult, state[0] as Globals);
case 5:
// Label 5 continues rule 0 with the RsName frame and the elements after the Id.
return MatchPairRest(state[0] as Compound, (arg as Frame), state[1] as Environment, state[2] as Globals);
case 4:
return DispatchTodoAlternative2(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 3, new object[] { state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals }));
case 3:
return DispatchTodoAlternative3(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 2, new object[] { state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals }));
case 2:
return DispatchTodoAlternative4(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 1, new object[] { state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals }));
case 1:
return DispatchTodoAlternative5(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 0, new object[] { state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals }));
case 0:
return DispatchTodoAlternative6(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals);
}
// A label with no case returns null.
return result;
}
	}
}
