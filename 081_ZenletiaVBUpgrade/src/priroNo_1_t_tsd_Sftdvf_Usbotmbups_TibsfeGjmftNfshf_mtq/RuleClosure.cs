/*
 * Implements a compiled rule as a closure whose apply method picks one of four bodies by
 * closureid. Each body matches the argument list against a pattern, binds pattern variables into a
 * frame, adjoins that frame to the captured environment and evaluates. A matcher returns either a
 * frame or KStream.theEmptyStream, and the dispatch in apply treats that empty stream as failure.
 * Pattern steps that yield streams are chained with flatmap through GenericInternalFunction, which
 * calls back into call with a label and a state array. Id 3 loads or seeds a shared-files hash
 * table and checks the Epair entry stored for OriginalFileName, while ids 1, 2 and 0 destructure
 * an expression and evaluate its functor, arguments or operand.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
  /// <summary>
  /// Serializable closure atom; closureid selects the body, and the env passed to the base
  /// constructor is the env that apply and call adjoin frames to.
  /// </summary>
  [Serializable]
  public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Body of closure id 3. It defines its variables in the freshly adjoined env, and
    /// forceAllSolutions is called on each statement's result before the next statement reads those
    /// variables, so the steps run in order: fresh table, file name, load or seed, lookup.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// SharedFilesInfo starts as an empty table from MakeHashEqual. The next statements build
// FileInfoName from SolutionPreprocessPath and SharedFilesInfoKey. When ProbeFile on that name
// returns FALSE, Zero is stored under CountKey in the fresh table via PutHash; otherwise
// SharedFilesInfo is replaced by what LoadMultilingual returns for the file. CurrentCount is then
// the GetHash lookup of OriginalFileName in whichever table resulted.
env.setVariable(ProjectSymbols.SharedFilesInfo, env.lookupVariable(ProjectSymbols.MakeHashEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ProjectSymbols.FileInfoName, env.lookupVariable(ProjectSymbols.NewFileInfoName).apply(env.lookupVariable(ProjectSymbols.SolutionPreprocessPath).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFileConstants.SharedFilesInfoKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
((object)env.lookupVariable(ProjectSymbols.ProbeFile).apply(env.lookupVariable(ProjectSymbols.FileInfoName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ProjectSymbols.PutHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFileConstants.CountKey).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFileConstants.Zero).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.setVariable(ProjectSymbols.SharedFilesInfo, env.lookupVariable(ProjectSymbols.LoadMultilingual).apply(env.lookupVariable(ProjectSymbols.FileInfoName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ProjectSymbols.CurrentCount, env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
// SolveRule reads CurrentCount, so it must run only after that variable has been defined above.
return SolveRule(env, globals);
    }
    /// <summary>
    /// Tests the looked-up entry, which must be an Epair with exactly three arguments, bound as
    /// IdSymbol, Prj and Ct; a non-matching entry yields Compound.nil. On a match, if the
    /// SegmentLength of the GetHash lookup of OriginalFileName in
    /// SharedFilesNamespacesAndResxFullNames differs from Ct, the result is TRUE; if they are
    /// equal, SolveRemaining resets the table. Example: for an entry (Epair id p 3), a segment of
    /// length 3 goes to SolveRemaining and a length of 2 returns TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(ProjectSymbols.CurrentCount).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
// Matching starts from an empty frame, and BindThreeArgs adds its three bindings to it.
Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A failed match is detected by reference comparison with the shared empty-stream instance; a
// successful match returns the frame itself.
if(!((object)(b = MatchHead(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// The frame is adjoined so that Ct, used in the comparison below, resolves to the matched value.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
return (object)env.lookupVariable(ProjectSymbols.EqualsSymbol).apply(env.lookupVariable(ProjectSymbols.SegmentLength).apply(env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesNamespacesAndResxFullNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.Ct).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : SolveRemaining(env, globals);
} else {
b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
    }
    /// <summary>
    /// Discards the table that ExecuteRule loaded, replaces SharedFilesInfo with a new empty table
    /// and stores Zero under CountKey; PutHash's result becomes the rule's result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemaining(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
env.setVariable(ProjectSymbols.SharedFilesInfo, env.lookupVariable(ProjectSymbols.MakeHashEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
return env.lookupVariable(ProjectSymbols.PutHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFileConstants.CountKey).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFileConstants.Zero).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    /// <summary>
    /// Continues only when wfeFunctorCheckExpression returns non-null for exp with functor Epair;
    /// the cdr of the returned expression holds the arguments that BindThreeArgs binds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.Epair))!=null) {
return BindThreeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// Binds positional arguments in order: the first to IdSymbol, the second to Prj and the third
    /// to Ct. Any other length, including zero or four, fails with the empty stream. Each
    /// addBinding result is reassigned to cframe, so the returned frame carries all three bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp.Length()==3) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.IdSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Prj, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Ct, exp.car));
exp = exp.cdr;
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// Accepts exactly one argument: the condition holds only when exp is not nil and its cdr is
    /// nil, so both an empty list and a two-element list fail. The single argument is then matched
    /// starting from an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
return MatchExpression(exp.car, a, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// Matches in two stages. CheckExpression yields a frame binding Functor and Rest, and flatmap
    /// hands each result to call with label 0, which adds OriginalStructure. The state array order
    /// exp, env, globals must match the casts of state[0], state[1] and state[2] in call's case 0.
    /// For an argument (f a b), Functor is f, Rest is a segment over (a b) and OriginalStructure is
    /// the whole (f a b).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
a = CheckExpression(exp, cframe, env, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
RuleClosure d = this;
int e = 0;
object[] b = new object[3];
b[0] = exp;
b[1] = env;
b[2] = globals;
			return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(d, e, b));
    }
    /// <summary>
    /// Final binding step of the match, reached through call label 0; the whole matched expression
    /// is recorded under OriginalStructure.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.OriginalStructure, exp));
return cframe;
    }
    /// <summary>
    /// wfeCheckExpression must return non-null for the match to continue; its result is cast to
    /// Compound and destructured by BindHead.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null) {
return BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp), cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// An empty list has no functor and fails; otherwise the car is bound to Functor and the tail
    /// is passed on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Functor, exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return BindSegment(exp, exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Rest is bound to a SegmentAtom built from the tail and nil, and PrepareBody later hands this
// Rest to MapSegment.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Body of closure id 1. NewRest is MapSegment given a new closure with id 2 and Rest, and
    /// closure 2's branch binds its single argument to XSymbol and passes it to EvalDepthFirst.
    /// Result is Functor evaluated in the optimized env, then applied to NewRest appended to nil.
    /// For (f a b), f's evaluated value is applied to the mapped values of a and b.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrepareBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ProjectSymbols.NewRest, env.lookupVariable(ProjectSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(ProjectSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ProjectSymbols.Result, env.lookupVariable(ProjectSymbols.Eval).apply(env.lookupVariable(ProjectSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(ProjectSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
return env.lookupVariable(ProjectSymbols.Result);
    }
    /// <summary>
    /// Like MatchSingleArg, this succeeds only for a list of exactly one element, binding that
    /// element to XSymbol in a fresh frame; closure id 2 uses it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.XSymbol, exp.car));
return a;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// Body of closure id 2: returns EvalDepthFirst applied to the value bound to XSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPrepared(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(ProjectSymbols.EvalDepthFirst).apply(env.lookupVariable(ProjectSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Applies the same one-argument check and XSymbol binding as BindFirstArg, for closure id 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.XSymbol, exp.car));
return a;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    }
    /// <summary>
    /// Body of closure id 0: Eval is applied to the XSymbol value and the optimized env, and Result
    /// is defined and forced before it is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptimizeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ProjectSymbols.Result, env.lookupVariable(ProjectSymbols.Eval).apply(env.lookupVariable(ProjectSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
return env.lookupVariable(ProjectSymbols.Result);
    }
    /// <summary>
    /// Continuation entry point that GenericInternalFunction calls from flatmap. Label 0 continues
    /// the match started in MatchExpression, with arg as the frame built so far. Label 1 adjoins
    /// arg's head frame to the captured env and runs PrepareBody with globals from state[0]. Any
    /// other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
switch(label) {
case 1:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
a = PrepareBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
break;
case 0:
a = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
break;
}
return a;
}
		/// <summary>
		/// Selects the apply branch: 3 runs the shared-files rule, 2 and 0 evaluate a single
		/// argument, and 1 destructures and applies an expression. getcopy carries this value over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			 closureid = cid;
		}
/// <summary>
/// Dispatches on closureid, then applies a common fallback. A branch leaves b as the empty stream
/// when its match fails, and exp then decides the result: the empty stream if exp is CallXOperator,
/// exp itself if it is a SymbolAtom, and otherwise OutOfTheLanguageException.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
bool d;
switch (closureid) {
case 2:
b = BindFirstArg(args,env,globals);
d=(object)b==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!d) {
a = ApplyPrepared(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()),globals);
}
			break;
case 3:
// Id 3 takes no arguments: a nil args list runs ExecuteRule in env adjoined with an empty frame,
// and any argument counts as failure.
d=!((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if(!d) {
b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
a = ExecuteRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()),globals);
} else {
b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
			break;
case 1:
b = MatchSingleArg(args,env,globals);
d=(object)b==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!d) {
// When exp is CallXOperator, the match result is consumed as a stream through flatmap with label
// 1, so PrepareBody runs once per frame; otherwise only the head frame is used, directly.
d=(object)exp==(object)ProjectSymbols.CallXOperator;
if(!d) {
a = PrepareBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()),globals);
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
RuleClosure g = this;
int h = 1;
object[] e = new object[1];
e[0] = globals;
			a = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(g, h, e));
}
}
			break;
case 0:
b = BindOperandArg(args,env,globals);
d=(object)b==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!d) {
a = OptimizeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()),globals);
}
			break;
}
// The fallback runs only on failure; a successful branch has already set a.
d=!((object)b==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(!d) {
d=!((object)exp==(object)ProjectSymbols.CallXOperator);
if(!d) {
a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
d=!((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if(!d) {
a=exp;
} else {
// Any exp that is neither CallXOperator nor a symbol raises OutOfTheLanguageException carrying
// that exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return a;
}
		/// <summary>
		/// The copy keeps closureid but captures the given env; globals is passed as null, which
		/// the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure(closureid, env, null);
		}
  }
}
