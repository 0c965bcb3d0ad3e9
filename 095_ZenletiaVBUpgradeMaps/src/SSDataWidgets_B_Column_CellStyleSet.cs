/*
 * Rewrites one matched expression into an assignment expression built from runtime operators
 * looked up in the environment. apply binds its argument to the expression variable, and Solve
 * tries two nested list patterns in turn. Each pattern is a chain of small matchers: each one
 * binds pattern variables into a frame and passes the rest of its list to the next step through
 * flatmap continuations, which come back through call by numeric label. Bindings from the first
 * pattern feed DefineAndSolve, which defines the grid reference before building its result;
 * bindings from the second feed a longer row and cell assignment built inline. Single-key lists
 * are cached in static ConstantValues fields, and the empty list is returned when neither pattern
 * matches.
 */
using Zenletia.Kablok.Runtime;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SymbolCatalog = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog;
using ConstantValues = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
namespace Zenletia.VBUpgrade.Maps { 
/// <summary>
/// Closure entry point: the environment captured at construction is the one apply matches incoming
/// arguments against.
/// </summary>
[System.Serializable]public class SSDataWidgets_B_Column_CellStyleSet:ClosureAtom {
public SSDataWidgets_B_Column_CellStyleSet(Environment env) : base(env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
var environment = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
// The argument list is matched against the ExpressionSymbol pattern, and the resulting environment
// is what Solve reads that variable from.
environment = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)( MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env ) );
return Solve(environment, globals);
}
public Flowable Solve(Environment env, Globals globals) {
// The head of the value bound to the expression variable is the term both patterns are tried
// against.
Sexp saux49 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
Flowable saux50 = null;
// Both attempts start from the same empty frame, so bindings made during a failed first attempt
// cannot reach the second.
Frame saux51 = PairFrame.nil;
// First pattern: a call whose first argument is a two-part dot form (bound to X and Y) and whose
// second is a one-element parameter list (bound to StyleTest). Any further arguments go into a
// segment. For example, with three call arguments the third becomes the segment; with only one
// argument the match fails and the second pattern is tried. Only the first solution's frame is
// used.
if ((object)(saux50 = ResolveBodyGoal(saux49, saux51, env, globals)) != KStream.theEmptyStream) {
var frame0 = (Frame)(object)saux50.getHead();
env = env.adjoin(frame0);
return DefineAndSolve(env, globals);
}
else if ((object)(saux50 = ExpandGoalTerms(saux49, saux51, env, globals)) != KStream.theEmptyStream) {
var frame1 = (Frame)(object)saux50.getHead();
env = env.adjoin(frame1);
Flowable saux52=(Flowable)env.lookupVariable(SymbolCatalog.AssignSymbol);
Flowable saux53=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux54=(Flowable)env.lookupVariable(SymbolCatalog.ValInArraySymbol);
Flowable saux55=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux56=(Flowable)env.lookupVariable(SymbolCatalog.ValInArraySymbol);
Flowable saux57=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux58=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
// Here GridRef comes from the matched frame rather than being defined, unlike in DefineAndSolve.
Flowable saux59=(Flowable)( env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.GridRefSymbol).crossCons((Flowable)( Compound.nil )), null, globals) );
Flowable saux60=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux61;
// Single-key lists are built once and stored in static ConstantValues fields, so later calls reuse
// the same Compound instead of allocating a new one.
if (ConstantValues.MappingEntry018!=null) saux61=ConstantValues.MappingEntry018; else {
saux61 = new Compound( (Sexp)(ConstantValues.DisplayLayoutKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry018 = saux61;
}

// Builds Dot(ResArrow(GridRef), Id(DisplayLayoutKey)), the base the row and cell accesses below
// hang from.
Flowable saux62=(Flowable)( saux58.apply(saux59.crossCons(saux60.apply(saux61, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals) );
Flowable saux63=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux64;
if (ConstantValues.MappingEntry026!=null) saux64=ConstantValues.MappingEntry026; else {
saux64 = new Compound( (Sexp)(ConstantValues.RowsKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry026 = saux64;
}

// Selects from the rows member, using Index forced to the integer type as the element key.
Flowable saux65=(Flowable)( saux56.apply(saux57.apply(saux62.crossCons(saux63.apply(saux64, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.IntegerSymbol).apply((Compound)(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons((Flowable)( Compound.nil ))), null, globals) );
Flowable saux66=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux67;
if (ConstantValues.MappingEntry023!=null) saux67=ConstantValues.MappingEntry023; else {
saux67 = new Compound( (Sexp)(ConstantValues.CellsKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry023 = saux67;
}

// Selects from that row's cells member, using ColKey passed through ForceToIntegerOrString as the
// key.
Flowable saux68=(Flowable)( saux54.apply(saux55.apply(saux65.crossCons(saux66.apply(saux67, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToIntegerOrStringSymbol).apply(env.lookupVariable(SymbolCatalog.ColKeySymbol).crossCons((Flowable)( Compound.nil )), null, globals).crossCons((Flowable)( Compound.nil ))), null, globals) );
Flowable saux69=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux70;
if (ConstantValues.MappingEntry051!=null) saux70=ConstantValues.MappingEntry051; else {
saux70 = new Compound( (Sexp)(ConstantValues.AppearanceKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry051 = saux70;
}

// The left-hand side ends with the appearance member of the selected cell.
Flowable saux71=(Flowable)( saux53.apply(saux68.crossCons(saux69.apply(saux70, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals) );
Flowable saux72=(Flowable)env.lookupVariable(SymbolCatalog.ValInArraySymbol);
Flowable saux73=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux74=(Flowable)( env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.GridRefSymbol).crossCons((Flowable)( Compound.nil )), null, globals) );
Flowable saux75=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux76;
if (ConstantValues.MappingEntry019!=null) saux76=ConstantValues.MappingEntry019; else {
saux76 = new Compound( (Sexp)(ConstantValues.DisplayLayoutAppearancesKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry019 = saux76;
}

// Argument list for the right-hand side: the grid's DisplayLayoutAppearances member and
// StyleSetValue forced to the string type.
Compound saux77=( saux73.apply(saux74.crossCons(saux75.apply(saux76, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((Compound)(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StyleSetValueSymbol).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons((Flowable)( Compound.nil ))) );
// Result is Assign(left, ValInArray(appearances, style key)), so the cell's appearance is set to
// the entry the style value selects.
return saux52.apply(saux71.crossCons(saux72.apply(saux77, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals);
}
else {
// Neither pattern matched, so the empty list is returned instead of a rewritten expression.
return Compound.nil;
}

}
/// <summary>
/// A non-null result from the functor check is treated as a compound whose cdr holds the form's
/// arguments; null means no match and gives the empty stream. Every Resolve method here follows
/// this same rule.
/// </summary>
public Flowable ExpandGoalTerms(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol )) != null) {
return ExpandTailGoals(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Matches the outer call's first argument, then continues with the remaining arguments through
/// label 5. An empty argument list fails.
/// </summary>
public Flowable ExpandTailGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux48 = ResolveExpansionTerm (exp.car, cframe, env, globals);
return saux48.flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The outer call's second argument must be a parameter list; the arguments after it go to
/// StartExpansion through label 4. If that second argument is missing, the match fails.
/// </summary>
public Flowable ExpandTailPairs(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux45 = ResolveExpansionArgs (exp.car, cframe, env, globals);
return saux45.flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Passes the same list as both arguments; BindExpansion reads only the first.
/// </summary>
public Flowable StartExpansion(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindExpansion(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds TrueSymbol to a segment holding whatever arguments are left, which may be the empty list,
/// so this step always succeeds.
/// </summary>
public Flowable BindExpansion(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe=cframe.addBinding(new Binding(SymbolCatalog.TrueSymbol, new SegmentAtom( exp, (Compound)(Compound.nil))));
}
public Flowable ResolveExpansionArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol )) != null) {
return BindExpansionPair(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Needs exactly two parameters: the first binds StyleSetValue and the second binds Index. Any
/// other count fails.
/// </summary>
public Flowable BindExpansionPair(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length()==2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.StyleSetValueSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol, exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Matches the outer dot form, then resolves its first part before the rest is checked through
/// label 3.
/// </summary>
public Flowable ResolveExpansionTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol )) != null) {
return ExpandTermTail(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// An empty dot form fails; otherwise its first part must be the inner call.
/// </summary>
public Flowable ExpandTermTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux42 = ResolveExpansionGoal (exp.car, cframe, env, globals);
return saux42.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Whatever follows the inner call in the dot form must be exactly one term, which binds Y. Zero or
/// more than one term fails.
/// </summary>
public Flowable BindSingleExpansion(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil) {
return KStream.theEmptyStream;
}
else {
cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
return cframe;
}

}
/// <summary>
/// The first part of the dot form must itself be a call.
/// </summary>
public Flowable ResolveExpansionGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol )) != null) {
return ExpandPairTail(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The inner call's first argument is matched by ResolveFunctorTerm; the remaining arguments go to
/// ResolveFirstGoal through label 2.
/// </summary>
public Flowable ExpandPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux39 = ResolveFunctorTerm (exp.car, cframe, env, globals);
return saux39.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The inner call must have exactly one argument after its callee.
/// </summary>
public Flowable ResolveFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil) {
return KStream.theEmptyStream;
}
else {
return ResolveFunctorGoal (exp.car, cframe, env, globals);
}

}
/// <summary>
/// That single argument must be a parameter-list form.
/// </summary>
public Flowable ResolveFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol )) != null) {
return BindFunctorArg(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The parameter list must hold exactly one element, which binds ColKey.
/// </summary>
public Flowable BindFunctorArg(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil) {
return KStream.theEmptyStream;
}
else {
cframe = cframe.addBinding(new Binding(SymbolCatalog.ColKeySymbol, exp.car));
return cframe;
}

}
/// <summary>
/// The inner callee must be a dot form.
/// </summary>
public Flowable ResolveFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol )) != null) {
return BindTermPair(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Binds the dot form's first term to GridRef, then requires exactly one more term. An empty form
/// fails before anything is bound.
/// </summary>
public Flowable BindTermPair(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp!=(object)Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.GridRefSymbol, exp.car));
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}

if ((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil) {
return ResolveEqualityGoal(exp.car, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The remaining term must be an identifier form.
/// </summary>
public Flowable ResolveEqualityGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierSymbol )) != null) {
return CheckEqualityGoal(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Succeeds only when the identifier has a single argument equal (by equalp) to ColumnsKey. The
/// frame passes through unchanged, because this step checks a value rather than binding one.
/// </summary>
public Flowable CheckEqualityGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil&&exp.car.equalp(ConstantValues.ColumnsKey)) {
return cframe;
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// GridRef is defined in the adjoined environment from GetGridFromColumn(X), and the result is
/// forced at once, so the lookup of GridRef further down sees the defined value. The result is
/// Assign(Dot(ResArrow(X), Id(CellAppearanceKey)), ValInArray(Dot(GridRef,
/// Id(DisplayLayoutAppearancesKey)), ForceType(String, StyleTest))).
/// </summary>
public Flowable DefineAndSolve(Environment env, Globals globals) {
((Sexp)env.defineVariable(SymbolCatalog.GridRefSymbol, env.lookupVariable(SymbolCatalog.GetGridFromColumnSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)( Compound.nil )), null, globals))).forceAllSolutions();
Flowable saux31=(Flowable)env.lookupVariable(SymbolCatalog.AssignSymbol);
Flowable saux32=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux33=(Flowable)( env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)( Compound.nil )), null, globals) );
Flowable saux34=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux35;
if (ConstantValues.MappingEntry057!=null) saux35=ConstantValues.MappingEntry057; else {
saux35 = new Compound( (Sexp)(ConstantValues.CellAppearanceKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry057 = saux35;
}

Flowable saux36=(Flowable)( saux32.apply(saux33.crossCons(saux34.apply(saux35, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals) );
Flowable saux37=(Flowable)env.lookupVariable(SymbolCatalog.ValInArraySymbol);
Flowable saux38=(Flowable)env.lookupVariable(SymbolCatalog.DotSymbol);
Flowable saux39=(Flowable)env.lookupVariable(SymbolCatalog.GridRefSymbol);
Flowable saux40=(Flowable)env.lookupVariable(SymbolCatalog.IdSymbol);
Compound saux41;
// Uses the same cached field as Solve's second pattern, so whichever path runs first creates the
// shared list.
if (ConstantValues.MappingEntry019!=null) saux41=ConstantValues.MappingEntry019; else {
saux41 = new Compound( (Sexp)(ConstantValues.DisplayLayoutAppearancesKey), (Compound)(Compound.nil));
ConstantValues.MappingEntry019 = saux41;
}

return saux31.apply(saux36.crossCons(saux37.apply(saux38.apply(saux39.crossCons(saux40.apply(saux41, null, globals).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((Compound)(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StyleTestSymbol).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons((Flowable)( Compound.nil ))), null, globals).crossCons((Flowable)( Compound.nil ))), null, globals);
}
/// <summary>
/// Entry to the first pattern: the term must be a call form.
/// </summary>
public Flowable ResolveBodyGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol )) != null) {
return ExpandBodyGoals(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The call's first argument goes through ResolveGoalTerm; the arguments after it continue through
/// label 1. A call with no arguments fails.
/// </summary>
public Flowable ExpandBodyGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux28 = ResolveGoalTerm (exp.car, cframe, env, globals);
return saux28.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// A second call argument is required; if it is missing, the first pattern fails here.
/// </summary>
public Flowable ResolveGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp != (object)Compound.nil) {
Flowable saux25 = ResolveGoal (exp.car, cframe, env, globals);
return saux25.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,
globals} ));
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Passes the list as both arguments; BindSegment reads only the first.
/// </summary>
public Flowable StartSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds TrueSymbol to a segment of the remaining call arguments. With exactly two call arguments
/// this segment is the empty list.
/// </summary>
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe=cframe.addBinding(new Binding(SymbolCatalog.TrueSymbol, new SegmentAtom( exp, (Compound)(Compound.nil))));
}
/// <summary>
/// The call's second argument must be a parameter-list form.
/// </summary>
public Flowable ResolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol )) != null) {
return BindSingleArg(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// That parameter list must hold exactly one element, which binds StyleTest.
/// </summary>
public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil) {
return KStream.theEmptyStream;
}
else {
cframe = cframe.addBinding(new Binding(SymbolCatalog.StyleTestSymbol, exp.car));
return cframe;
}

}
/// <summary>
/// The call's first argument must be a dot form.
/// </summary>
public Flowable ResolveGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol )) != null) {
return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// The dot form must have exactly two parts, bound to X and Y in that order. X is the value
/// DefineAndSolve later reads.
/// </summary>
public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length()==2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Continuation dispatch for the flatmap steps above. state holds the remaining list, the
/// environment and the globals, in that order; arg is the frame produced by the previous matcher. A
/// label with no case leaves the result null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {

Flowable saux=null;
switch (label) {
case 5: saux=ExpandTailPairs( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
case 4: saux=StartExpansion( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
case 3: saux=BindSingleExpansion( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
case 2: saux=ResolveFirstGoal( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
case 1: saux=ResolveGoalList( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
case 0: saux=StartSegment( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
}
return saux;}}}
