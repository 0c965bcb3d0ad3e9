/*
 * Implements four pattern rules, chosen by closureid, that each match an argument list against a
 * fixed shape and answer with a rewritten expression, a boolean or the argument itself. apply runs
 * the matcher for the chosen rule, which yields a stream of binding frames. A normal call
 * evaluates the rule body once, in the environment extended by the first frame, while a call with
 * CallXOperator flatmaps the body over every frame through call. Matchers chain by flatmapping a
 * frame stream into a GenericInternalFunction or GenericPromise, whose integer label routes back
 * into call with a state array, so each label's state layout must match the site that builds it.
 * When nothing matches, the result is the empty stream under CallXOperator, exp itself if it is a
 * symbol, and an OutOfTheLanguageException otherwise.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade {
/// <summary>
/// Serializable closure whose only own state is closureid; the environment it captures comes from
/// ClosureAtom and reaches every rule body through env.adjoin.
/// </summary>
[System.Serializable]
public class QueryClosure3 : ClosureAtom {


	/// <summary>
	/// Selects the rule that apply runs; apply handles the values 0 to 3, and getcopy carries the
	/// value over.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only the id and the environment are kept.
	/// </summary>
	public QueryClosure3(int cid, Environment env, Globals globals) : base(env) {
	closureid = cid;
}
/// <summary>
/// exp is the caller's form: CallXOperator asks for every solution as a stream, and any other value
/// asks for the first solution only and is returned on a mismatch when it is a symbol.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable res = null;
Flowable matchresult = null;
switch (closureid) {
// Rule 3: one segment argument holding a PercentVariableList element, which BuildQueryProgram
// rewrites.
case 3: 
	matchresult = RunFirstGoal(args, env, globals);
	if(matchresult!=KStream.theEmptyStream) {
		// All solutions: label 8 in call adjoins each frame and builds one rewritten program per
		// frame.
		if(exp==KnownSymbols.CallXOperator) {
			GenericInternalFunction a = new GenericInternalFunction(this, 8, new object[]{globals});
			res = matchresult.flatmap(a);
		}else{
			// First solution only: the head frame supplies SecondSegment, ThirdSegment, Name and
			// TypeKeyword to the body.
			res = BuildQueryProgram(env.adjoin((Frame)(object) matchresult.getHead()),globals);
		}
	}
	break;
// Rule 2: one argument, handed back unchanged through the Other binding.
case 2: 
	matchresult = BindHeadAtom(args, env, globals);
	if(matchresult!=KStream.theEmptyStream) {
		res = ReturnHeadVariable(env.adjoin((Frame)(object) matchresult.getHead()),globals);
}
	break;
// Rule 1: one IdKeyword form, tested by TestNegatedQuery; label 1 repeats that test for each
// frame.
case 1: 
	matchresult = ScanHeadForms(args, env, globals);
	if(matchresult!=KStream.theEmptyStream) {
		if(exp==KnownSymbols.CallXOperator) {
			GenericInternalFunction a = new GenericInternalFunction(this, 1, new object[]{globals});
			res = matchresult.flatmap(a);
		}else{
			res = TestNegatedQuery(env.adjoin((Frame)(object) matchresult.getHead()),globals);
		}
	}
	break;
// Rule 0: any single argument gives FALSE, and no binding is made.
case 0: 
	matchresult = EmptyBindings(args, env, globals);
	if(matchresult!=KStream.theEmptyStream) {
		res = ReturnFalse(env.adjoin((Frame)(object) matchresult.getHead()),globals);
}
	break;
}
// Every failed match ends here; the outcome depends only on exp, not on which rule failed.
if(matchresult==KStream.theEmptyStream) {
	if(exp==KnownSymbols.CallXOperator) {
		res = KStream.theEmptyStream;
	}else{
	if(exp is SymbolAtom) {
		res = exp;
}else{
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	}
}
}
return res;
}

/// <summary>
/// Continuation dispatcher: label is the number given to GenericInternalFunction or GenericPromise
/// in this class, state is the array built there, and arg is the current solution, which is a frame
/// for every label but 2, where it is a predicate answer.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable res=null;
switch(label){
// Set up by apply case 3 under CallXOperator; state is {globals}.
case 8: {
		InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		res = BuildQueryProgram(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	}
// Promise from ConjoinSegment; state is {exp, iseg, saveframe, env, globals}, and the search
// resumes one element further on, from the frame saved before SecondSegment was bound.
case 7: {
		res = ConjoinSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		break;
	}
// Runs after a PercentVariableList element matched; state[0] is what follows it in the segment,
// which becomes ThirdSegment.
case 6: {
		res = RunIsolatedGoal((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
// Runs after the PercentFriend argument matched; state[0] holds the remaining PercentVariableList
// arguments.
case 5: {
		res = ScanUnaryGoal((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
// Runs after PercentVar matched; state[0] holds the remaining PercentVariable arguments, which
// must repeat the type.
case 4: {
		res = CheckEqualityGoal((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
// Runs after Name passed the string predicate; state[0] holds the remaining PercentVar arguments.
case 3: {
		res = ScanFirstArgument((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
// Set up by ResolveMatchResult when the predicate gave several answers: each non-FALSE answer
// yields the saved frame again, and each FALSE answer drops it.
case 2: {
		if(arg!=Globals.FALSE) {
			res = (Flowable) state[0];
		}else{return KStream.theEmptyStream;}
		break;
	}
// Set up by apply case 1 under CallXOperator; state is {globals}.
case 1: {
		InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		res = TestNegatedQuery(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	}
// Set up by ScanHeadGoal; state[0] is the whole IdKeyword form, which is bound as Id.
case 0: {
		res = BindGoalTerm((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		break;
	}
}
	return res;
}

/// <summary>
/// Needs exactly one argument and starts from an empty frame.
/// </summary>
public Flowable RunFirstGoal(Compound exp, Environment env, Globals globals) {
	Frame cframe = PairFrame.nil;
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return RunSegmentGoal((Sexp) exp.car, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// An argument that is not a segment fails the rule.
/// </summary>
public Flowable RunSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if(exp is SegmentAtom) {
		return RunSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

public Flowable RunSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
	return ConjoinSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Tries each split point of the segment list in turn. SecondSegment is the prefix from iseg up to
/// exp, and the first position whose element matches returns its solutions interleaved with a
/// promise for later positions, so every split point stays reachable lazily. Example: for (a b D
/// c), positions a and b fail while the prefix grows to (a b); then D matches and (c) follows it.
/// </summary>
public Flowable ConjoinSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
	// Kept so that the promise restarts from the frame without this call's SecondSegment binding.
	Frame saveframe = cframe;
	Flowable matchresult = null;
	SegmentAtom tmp = new SegmentAtom(iseg, exp);
	// tmp is bound before the loop and then changed with setEnd, so the binding follows the
	// current split point.
	cframe = cframe.addBinding(new Binding(KnownSymbols.SecondSegment, tmp));
	while(exp!=Compound.nil) {
		if((matchresult=ConjoinGoals(exp, cframe, env, globals))!=KStream.theEmptyStream) {
			return matchresult.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, saveframe, env, globals}));
	}
	exp = exp.cdr;
	// Widens the prefix to include the element that just failed.
	tmp.setEnd(exp);
}
	// exp is nil here, so this gives the empty stream once no position matched.
	return ConjoinGoals(exp, cframe, env, globals);
}

/// <summary>
/// Matches the element at the split point, then label 6 binds everything after it.
/// </summary>
public Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil) {
		GenericInternalFunction a = new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals});
		return MatchFunctorTail((Sexp) exp.car, cframe, env, globals).flatmap(a);
	}
	return KStream.theEmptyStream;
}

public Flowable RunIsolatedGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
	return BindSegmentVariable(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds ThirdSegment to the segment from exp to the end of the list; the frame itself is the only
/// solution.
/// </summary>
public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
	return cframe = cframe.addBinding(new Binding(KnownSymbols.ThirdSegment, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// The element must be a PercentVariableList form; only its arguments go on to the next check.
/// </summary>
public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentVariableList))!=null) {
		return DisjoinGoals(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// The first PercentVariableList argument must be a PercentFriend form; label 5 checks the rest.
/// </summary>
public Flowable DisjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil) {
		GenericInternalFunction a = new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals});
		return MatchListFunctor((Sexp) exp.car, cframe, env, globals).flatmap(a);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Exactly one more argument may follow the PercentFriend form.
/// </summary>
public Flowable ScanUnaryGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return MatchUnaryFunctor((Sexp) exp.car, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentVariable))!=null) {
		return ChainGoals(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// The first PercentVariable argument must be a PercentVar form; label 4 then checks the remaining
/// arguments against the bound type.
/// </summary>
public Flowable ChainGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil) {
		GenericInternalFunction a = new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals});
		return MatchSetFunctor((Sexp) exp.car, cframe, env, globals).flatmap(a);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Needs exactly one remaining argument that is equalp to the TypeKeyword value bound inside
/// PercentNew, so the declared type and the constructed type must agree. For example, type T with
/// (PercentNew T) passes and (PercentNew U) fails. It relies on the PercentVar branch having run
/// first, because that branch binds TypeKeyword.
/// </summary>
public Flowable CheckEqualityGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Binding)cframe.getBinding(KnownSymbols.TypeKeyword)).firstValue().equalp(exp.car)) {
		return cframe;
	}
	return KStream.theEmptyStream;
}

public Flowable MatchSetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentVar))!=null) {
		return ScanArgumentGoals(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Binds the first PercentVar argument as Name, filters it through ResolveMatchResult, and label 3
/// checks the initializer that follows.
/// </summary>
public Flowable ScanArgumentGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil) {
		GenericInternalFunction a = new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals});
		return ResolveMatchResult(BindArgumentValue((Sexp) exp.car, cframe, env, globals), env, globals).flatmap(a);
	}
	return KStream.theEmptyStream;
}

public Flowable ScanFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return MatchAssertFunctor((Sexp) exp.car, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// The initializer must be a PercentInitValue form with exactly one argument.
/// </summary>
public Flowable MatchAssertFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentInitValue))!=null) {
		return ScanSingleArgument(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

public Flowable ScanSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return MatchNegationFunctor((Sexp) exp.car, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// That argument must be a PercentNew form.
/// </summary>
public Flowable MatchNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentNew))!=null) {
		return BindSingleArgument(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Binds the sole PercentNew argument as TypeKeyword for the equality check and for the rewrite.
/// </summary>
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		cframe = cframe.addBinding(new Binding(KnownSymbols.TypeKeyword, exp.car));
		return cframe;
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Keeps the candidate frame only if the string predicate on Name holds. An empty answer drops the
/// frame. A single answer keeps it unless that answer is FALSE. Several answers go through label 2,
/// which can yield the frame once per non-FALSE answer.
/// </summary>
public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
	if(matchresult==KStream.theEmptyStream) {
		return KStream.theEmptyStream;
	}
	Flowable innerresult = null;
	if((innerresult=LookupAdjoinedSolutions(env.adjoin((Frame) matchresult), globals))!=KStream.theEmptyStream) {
		if(innerresult.isSingletonStream()) {
			if(innerresult!=Globals.FALSE) {
				innerresult = matchresult;
			}else{
				innerresult = KStream.theEmptyStream;
			}
		}else{
			GenericInternalFunction a = new GenericInternalFunction(this, 2, new object[]{matchresult});
			return innerresult.flatmap(a);
		}
		}
	else {
		innerresult = KStream.theEmptyStream;
	}
	return innerresult;
}

/// <summary>
/// Applies the StringPredicate variable to the Name binding looked up in env.
/// </summary>
public Flowable LookupAdjoinedSolutions(Environment env, Globals globals) {
	return env.lookupVariable(KnownSymbols.StringPredicate).apply(env.lookupVariable(KnownSymbols.Name).crossCons(Compound.nil), null, globals);
}

public Flowable BindArgumentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
	cframe = cframe.addBinding(new Binding(KnownSymbols.Name, exp));
	return cframe;
}

/// <summary>
/// The PercentFriend form must have no arguments.
/// </summary>
public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.PercentFriend))!=null) {
		return FinishEmptyList(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

public Flowable FinishEmptyList(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp==Compound.nil) {
		return cframe;
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Builds the replacement segment. It starts with SecondSegment, then a PercentVariableList form
/// with PercentPrivate and PercentStatic that declares a PercentVariable, whose PercentVar name is
/// MemberFieldPrefix joined to Name and whose initializer is PercentNew of the type with an empty
/// PercentParam. Next comes a PercentProperty with PercentFriend, PercentStatic, Name, the type,
/// empty PercentArgs and a PercentGetProperty body that returns PercentId of that prefixed name,
/// and ThirdSegment ends the segment. The result goes through SegmentKeyword and then
/// FixUpgradeSupportCsharp.
/// </summary>
public Flowable BuildQueryProgram(Environment env, Globals globals) {
	return env.lookupVariable(KnownSymbols.FixUpgradeSupportCsharp).apply(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.SecondSegment).crossAppend(env.lookupVariable(KnownSymbols.PercentVariableList).apply(env.lookupVariable(KnownSymbols.PercentPrivate).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentStatic).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentVariable).apply(env.lookupVariable(KnownSymbols.PercentVar).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(((Sexp)MigrationConstants.MemberFieldPrefix).crossCons(env.lookupVariable(KnownSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentInitValue).apply(env.lookupVariable(KnownSymbols.PercentNew).apply(env.lookupVariable(KnownSymbols.TypeKeyword).crossCons(env.lookupVariable(KnownSymbols.PercentParam).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentProperty).apply(env.lookupVariable(KnownSymbols.PercentFriend).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentStatic).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.Name).crossCons(env.lookupVariable(KnownSymbols.TypeKeyword).crossCons(env.lookupVariable(KnownSymbols.PercentArgs).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentGetProperty).apply(env.lookupVariable(KnownSymbols.PercentSeq).apply(env.lookupVariable(KnownSymbols.PercentReturn).apply(env.lookupVariable(KnownSymbols.PercentId).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(((Sexp)MigrationConstants.MemberFieldPrefix).crossCons(env.lookupVariable(KnownSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(KnownSymbols.ThirdSegment).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
}

/// <summary>
/// Binds the single argument as Other; any other argument count fails.
/// </summary>
public Flowable BindHeadAtom(Compound exp, Environment env, Globals globals) {
	Frame cframe = PairFrame.nil;
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		cframe = cframe.addBinding(new Binding(KnownSymbols.Other, exp.car));
		return cframe;
	}
	return KStream.theEmptyStream;
}

public Flowable ReturnHeadVariable(Environment env, Globals globals) {
	return env.lookupVariable(KnownSymbols.Other);
}

/// <summary>
/// Needs exactly one argument and starts from an empty frame.
/// </summary>
public Flowable ScanHeadForms(Compound exp, Environment env, Globals globals) {
	Frame cframe = PairFrame.nil;
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return ScanHeadGoal((Sexp) exp.car, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Matches the IdKeyword shape first, then label 0 binds the whole form as Id, so the body sees
/// both the form and its inner IdName.
/// </summary>
public Flowable ScanHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
	Flowable matchresult = null;
	matchresult = MatchGoalFunctor(exp, cframe, env, globals);
	GenericInternalFunction a = new GenericInternalFunction(this, 0, new object[]{exp, env, globals});
	return matchresult.flatmap(a);
}

public Flowable BindGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	cframe = cframe.addBinding(new Binding(KnownSymbols.Id, exp));
	return cframe;
}

public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.IdKeyword))!=null) {
		return BindGoalArgument(Compound.cast((Compound) exp).cdr, cframe, env, globals);
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// The IdKeyword form must have exactly one argument, which is bound as IdName.
/// </summary>
public Flowable BindGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		cframe = cframe.addBinding(new Binding(KnownSymbols.IdName, exp.car));
		return cframe;
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Defines CompleteName in env and forces all its solutions, so it is a finished value before use.
/// It returns TRUE only when the IdName value taken from Id equals CompleteName under
/// EqualPredicate and the GetHash lookup of CompleteName in ActivexModulesTable satisfies
/// NullPredicate; otherwise it returns FALSE. &amp;&amp; short-circuits, so GetHash is not called
/// when the names differ.
/// </summary>
public Flowable TestNegatedQuery(Environment env, Globals globals) {
	((Sexp)env.defineVariable(KnownSymbols.CompleteName, MUtils.the_sexecuting(KnownSymbols.GetCompleteName, env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.Id).crossCons(Compound.nil), null, globals))).forceAllSolutions();
	return env.lookupVariable(KnownSymbols.EqualPredicate).apply(MUtils.the_sexecuting(KnownSymbols.IdName, env.lookupVariable(KnownSymbols.Id)).crossCons(env.lookupVariable(KnownSymbols.CompleteName).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE&&env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.GetHash).apply(env.lookupVariable(KnownSymbols.CompleteName).crossCons(env.lookupVariable(KnownSymbols.ActivexModulesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.TRUE:Globals.FALSE;
}

/// <summary>
/// Accepts any single argument without binding it.
/// </summary>
public Flowable EmptyBindings(Compound exp, Environment env, Globals globals) {
	Frame cframe = PairFrame.nil;
	if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
		return cframe;
	}
	return KStream.theEmptyStream;
}

/// <summary>
/// Ignores env; rule 0 answers FALSE for every argument that matched.
/// </summary>
public Flowable ReturnFalse(Environment env, Globals globals) {
	return Globals.FALSE;
}

/// <summary>
/// Rebinds the same rule to another environment; globals is passed as null because the constructor
/// does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env) { 
	return new QueryClosure3(closureid, env, null);
}
}
}
