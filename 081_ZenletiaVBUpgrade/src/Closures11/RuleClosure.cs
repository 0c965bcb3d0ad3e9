/*
 * Translates four Visual Basic calls, chosen by closureid (3 Ipmt, 2 Floor, 1 InStrRev, 0 InStrB),
 * into target expressions by pattern matching their argument trees. apply binds the single
 * argument expression to Expression. The Translate methods then test that tree with matcher
 * methods, each returning either a Frame of new bindings or KStream.theEmptyStream for no match.
 * On a match the first frame is adjoined to the environment and the output is built from functions
 * looked up there. Alternatives tried lazily are queued as GenericPromise or
 * GenericInternalFunction objects carrying a numeric label and a state array, and the call
 * override dispatches on that label.
 */
using System;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;namespace Zenletia.VBUpgrade.Closures11{
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// Serializable rule closure whose behavior is selected by closureid. BindIpmtArguments, like the
/// other Bind...Arguments methods, accepts an argument list of exactly one element: the negated
/// test rejects nil and any list with a non-nil cdr. That element is bound to Expression in a fresh
/// frame. A list of zero, two or more elements yields theEmptyStream, which apply treats as a
/// failed binding.
/// </summary>
[Serializable()]
public class RuleClosure : ClosureAtom {public Flowable BindIpmtArguments(Compound exp, Environment env, Globals globals){Frame closure_frame =PairFrame.nil
;if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {closure_frame=closure_frame.addBinding(new Binding(KeywordSymbols.Expression,(Flowable) exp.car)
);return closure_frame;} else return KStream.theEmptyStream
;} public  Flowable ApplyIpmt(Environment env, Globals globals){return TranslateIpmt(env,globals);}public  Flowable TranslateIpmt(Environment env, Globals globals){ Sexp tok = env.lookupVariable(KeywordSymbols.Expression).getHead();Flowable matchresult = null;
// TranslateIpmt tries two shapes in order. The first is a six-item ParamList, or a call form
// carrying one. It binds Rate through Due and yields a funcall to the Ipmt name: Rate, Per and
// Nper are forced to double, Pv and Fv go through ConvertToDoubleOrZero, and Due through
// ConvertDueToDueDate. Any other ParamList is passed through, its item segment bound to Args and
// spliced after the function id. Anything else returns Compound.nil. IpmtCompound is built once
// and cached in a static field of VisualBasicAliasTable.
Frame cframe=PairFrame.nil
;if (((matchresult = MatchIpmtParameters(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply( env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.IpmtCompound ?? (VisualBasicAliasTable.IpmtCompound = new Compound((Sexp)VisualBasicAliasTable.VbIpmtFunctionName,Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.DoubleType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Rate).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.DoubleType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Per).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.DoubleType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Nper).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ConvertToDoubleOrZero).apply( env.lookupVariable(KeywordSymbols.Pv).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ConvertToDoubleOrZero).apply( env.lookupVariable(KeywordSymbols.Fv).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ConvertDueToDueDate).apply( env.lookupVariable(KeywordSymbols.Due).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))))))),null,globals);} else if (((matchresult = MatchIpmtArgs(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply( env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.IpmtCompound ?? (VisualBasicAliasTable.IpmtCompound = new Compound((Sexp)VisualBasicAliasTable.VbIpmtFunctionName,Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply( env.lookupVariable(KeywordSymbols.Args).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);} else {matchresult = PairFrame.nil
;return Compound.nil
;}}
/// <summary>
/// Accepts a ParamList of any length, including an empty one, so it serves only as the fallback
/// after the six-argument form has failed.
/// </summary>
public  Flowable MatchIpmtArgs(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return MatchIpmtArgsSegment(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream
;}
/// <summary>
/// The segment is passed twice because BindIpmtArgs takes both a current position and a segment
/// start; only the first is read.
/// </summary>
public  Flowable MatchIpmtArgsSegment(Compound exp, Frame cframe, Environment env, Globals globals){return BindIpmtArgs(exp,exp,cframe, env,globals);}
/// <summary>
/// The remaining items are wrapped in a SegmentAtom so TranslateIpmt can splice them with
/// crossAppend after ToRes. MatchIpmtParameters, which follows, combines the bare six-item form
/// with a deferred call-form alternative.
/// </summary>
public  Flowable BindIpmtArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe.addBinding(new Binding(KeywordSymbols.Args,(Flowable) new SegmentAtom(exp,Compound.nil)
));} public  Flowable MatchIpmtParameters(Sexp exp, Frame cframe, Environment env, Globals globals){Frame empty_match_map = cframe;Flowable cons_match_list = null;
// The bare ParamList form is tried at once. The call form is queued under label 10 with the
// original frame, so both alternatives start from the same bindings. TranslateIpmt uses only the
// head of the combined stream.
if (true) {cons_match_list = MatchIpmtParamList(exp,cframe, env,globals);
} return cons_match_list.interleave(new GenericPromise(this,10,exp,empty_match_map,env,globals));}
/// <summary>
/// The call alternative requires a CallType functor and hands the elements after the functor to
/// MatchIpmtCallArguments.
/// </summary>
public  Flowable MatchIpmtCallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){return MatchIpmtCall(exp,cframe, env,globals);}public  Flowable MatchIpmtCall(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CallType))!=null) {return MatchIpmtCallArguments(((Compound) exp).cdr,cframe, env,globals);} else return KStream.theEmptyStream
;}
/// <summary>
/// Skips the call's first element and requires a second element that is a six-item ParamList. Each
/// resulting frame then matches the elements after it through label 9. Example: (CallType f
/// (ParamList r p n pv fv d) x) binds the six names and accepts x as a trailing element. A call
/// with fewer than two elements yields theEmptyStream.
/// </summary>
public  Flowable MatchIpmtCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (exp!=Compound.nil) {exp = exp.cdr;}else return KStream.theEmptyStream
;if (exp!=Compound.nil) {Flowable iList=MatchIpmtCallParamList(exp.car,cframe, env,globals);return iList.flatmap(new GenericInternalFunction(this,9,exp.cdr,env,globals));}else return KStream.theEmptyStream
;}
/// <summary>
/// Walks the trailing call elements. A singleton result advances the frame. A multi-frame result
/// resumes the loop once per frame through label 8, carrying the rest of the list and the segment
/// start.
/// </summary>
public  Flowable MatchRemainingCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){return MatchRemainingCallArgumentsFrom(exp,exp,cframe, env,globals);}public  Flowable MatchRemainingCallArgumentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
// The loop finishes only when every element was accepted, and MatchEndOfCallArguments then
// succeeds because exp is nil.
Flowable matchresult = null;Frame inputframe=cframe;while ((exp!=Compound.nil)) {if (((matchresult = MatchAnyArgument(exp.car,inputframe, env,globals))!=KStream.theEmptyStream) ) {exp = exp.cdr;if (matchresult.isSingletonStream()) {inputframe = (Frame)matchresult.getHead();}else return matchresult.flatmap(new GenericInternalFunction(this,8,exp,iseg,env,globals));}else return MatchEndOfCallArguments(exp,cframe, env,globals);}return MatchEndOfCallArguments(exp,cframe, env,globals); }
/// <summary>
/// MatchAnyArgument accepts any element and adds no binding, so trailing call elements never
/// restrict the match. MatchEndOfCallArguments succeeds only on an exhausted list.
/// </summary>
public  Flowable MatchAnyArgument(Sexp exp, Frame cframe, Environment env, Globals globals){return cframe;} public  Flowable MatchEndOfCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (exp==Compound.nil) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// Same ParamList test as MatchIpmtParamList, but reached only inside a CallType form.
/// </summary>
public  Flowable MatchIpmtCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return BindIpmtCallParams(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream
;}
/// <summary>
/// Binds positionally only when the list has exactly six items. Each addBinding result is
/// reassigned to cframe so later bindings and the return see it. Example: (0.1 3 12 1000 0 0) binds
/// Rate=0.1, Per=3, Nper=12, Pv=1000, Fv=0 and Due=0. Five or seven items give theEmptyStream.
/// </summary>
public  Flowable BindIpmtCallParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp.Length()==6) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Rate,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Per,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Nper,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Pv,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Fv,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Due,(Flowable) exp.car)
);
exp = exp.cdr;return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// Entry for the bare form: requires the ParamList functor, then the exact six-item binding below.
/// </summary>
public  Flowable MatchIpmtParamList(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return BindIpmtParams(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream
;}
/// <summary>
/// Same positional binding as BindIpmtCallParams, used on the bare ParamList path.
/// </summary>
public  Flowable BindIpmtParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp.Length()==6) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Rate,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Per,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Nper,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Pv,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Fv,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.Due,(Flowable) exp.car)
);
exp = exp.cdr;return cframe;} else return KStream.theEmptyStream;}
/// <summary>
/// Floor takes one argument expression bound to Expression, with the same one-element rule as
/// BindIpmtArguments.
/// </summary>
public  Flowable BindFloorArguments(Compound exp, Environment env, Globals globals){Frame eframe =PairFrame.nil
;if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {eframe=eframe.addBinding(new Binding(KeywordSymbols.Expression,(Flowable) exp.car)
);return eframe;} else return KStream.theEmptyStream
;} public  Flowable ApplyFloor(Environment env, Globals globals){return TranslateFloor(env,globals);}public  Flowable TranslateFloor(Environment env, Globals globals){ Sexp tok = env.lookupVariable(KeywordSymbols.Expression).getHead();Flowable matchresult = null;
// TranslateFloor requires a ParamList with exactly one item, bound to Val, and otherwise returns
// Compound.nil. On a match the frame is adjoined so TranslateFloorValue can look up Val.
Frame cframe=PairFrame.nil
;if (((matchresult = MatchFloorParamList(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return TranslateFloorValue( env,globals);}else {matchresult = PairFrame.nil
;return Compound.nil
;}}
/// <summary>
/// Builds a one-argument call to the floor name from VisualBasicAliasTable. MigratedType is defined
/// first, from the type that the SymbolTable's GetType operation reports for Val, because
/// ConvertFloorTarget reads it. TargetParam is then defined from that conversion. forceAllSolutions
/// runs each definition immediately, so each binding exists before the next lookup.
/// </summary>
public  Flowable TranslateFloorValue(Environment env, Globals globals){((Sexp)env.defineVariable(KeywordSymbols.MigratedType,env.lookupVariable(KeywordSymbols.ToRes).apply(((Sexp)MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Val).crossCons(Compound.nil)
,null,globals)).crossCons(Compound.nil)
,null,globals))).forceAllSolutions();((Sexp)env.defineVariable(KeywordSymbols.TargetParam,ConvertFloorTarget( env,globals))).forceAllSolutions();return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply( env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.FloorCompound ?? (VisualBasicAliasTable.FloorCompound = new Compound((Sexp)VisualBasicAliasTable.SystemMathFloorName,Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.TargetParam).crossCons(Compound.nil)),null,globals);}
/// <summary>
/// Chooses how Val reaches the floor call. If MigratedType is the bare Double keyword, Val is used
/// as is. If it is any numeric type, Val is cast to Double. Otherwise Val is wrapped with ForceType
/// to the Double type.
/// </summary>
public  Flowable ConvertFloorTarget(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.MigratedType).getHead();Flowable matchresult = null;
// Both matchers start from the empty frame and bind no names, so adjoining their result only adds
// an empty layer.
Frame cframe=PairFrame.nil
;if (((matchresult = MatchDoubleKeyword(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Val).crossCons(Compound.nil)
,null,globals);} else if (((matchresult = MatchNumericValue(tok,PairFrame.nil
, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.CastKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Val).crossCons(Compound.nil)
,null,globals).crossCons(env.lookupVariable(KeywordSymbols.DoubleKeyword).apply(Compound.nil,null,globals).crossCons(Compound.nil)
),null,globals);}else {matchresult = PairFrame.nil
;env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.DoubleType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Val).crossCons(Compound.nil)),null,globals);}}
/// <summary>
/// Succeeds with the frame unchanged when AMHelper classifies expr as RNumericType.
/// </summary>
public  Flowable MatchNumericValue(Sexp expr, Frame cframe, Environment env, Globals globals){if (!AMHelper.isType(KeywordSymbols.RNumericType,expr, env, globals)) {return KStream.theEmptyStream;
} return cframe;}
/// <summary>
/// Matches the Double keyword written as a functor; MatchEmptyDoubleArguments then rejects it if it
/// carries any arguments.
/// </summary>
public  Flowable MatchDoubleKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DoubleKeyword))!=null) {return MatchEmptyDoubleArguments(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream
;}
/// <summary>
/// An empty argument list after the Double functor is required.
/// </summary>
public  Flowable MatchEmptyDoubleArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (exp==Compound.nil) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// Requires the ParamList functor before the one-item binding.
/// </summary>
public  Flowable MatchFloorParamList(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return BindFloorValue(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one item is bound to Val. Floor with zero or two arguments is not translated.
/// </summary>
public  Flowable BindFloorValue(Compound exp, Frame cframe, Environment env, Globals globals){if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Val,(Flowable) exp.car)
);
return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// InStrRev takes one argument expression bound to Expression, with the same one-element rule as
/// the other rules.
/// </summary>
public  Flowable BindInStrRevArguments(Compound exp, Environment env, Globals globals){Frame eframe =PairFrame.nil
;if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {eframe=eframe.addBinding(new Binding(KeywordSymbols.Expression,(Flowable) exp.car)
);return eframe;} else return KStream.theEmptyStream
;} public  Flowable ApplyInStrRev(Environment env, Globals globals){return TranslateInStrRev(env,globals);}public  Flowable TranslateInStrRev(Environment env, Globals globals){ Sexp tok = env.lookupVariable(KeywordSymbols.Expression).getHead();Flowable matchresult = null;
// TranslateInStrRev requires a ParamList of at least two items, bound as P1, P2 and the rest as
// RestParams. Otherwise it returns Compound.nil.
Frame cframe=PairFrame.nil
;if (((matchresult = MatchInStrRevParamList(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return TranslateInStrRevParams( env,globals);}else {matchresult = PairFrame.nil
;return Compound.nil
;}}
/// <summary>
/// Emits OriginalStr.LastIndexOf(FindStr[, Start][, Mode]) + 1, passed through
/// SimplifyArithmeticExpression, with both strings forced to the string type. Start and Mode are
/// first defined as nil, so crossAppend splices nothing when ProcessStartParam leaves them unset,
/// and the call keeps two arguments. ProcessStartParam must run after these definitions and before
/// the result is built, because it updates Start and Mode with setVariable.
/// </summary>
public  Flowable TranslateInStrRevParams(Environment env, Globals globals){((Sexp)env.defineVariable(KeywordSymbols.OriginalStr,env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.P1).crossCons(Compound.nil)
),null,globals))).forceAllSolutions();((Sexp)env.defineVariable(KeywordSymbols.FindStr,env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.P2).crossCons(Compound.nil)
),null,globals))).forceAllSolutions();((Sexp)env.defineVariable(KeywordSymbols.Start,Compound.nil)
).forceAllSolutions();((Sexp)env.defineVariable(KeywordSymbols.Mode,Compound.nil)
).forceAllSolutions();ProcessStartParam( env,globals).forceAllSolutions();return env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply( env.lookupVariable(KeywordSymbols.PlusKeyword).apply(env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.OriginalStr).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.LastIndexOfCompound ?? (VisualBasicAliasTable.LastIndexOfCompound = new Compound((Sexp)VisualBasicAliasTable.LastIndexOfName,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.FindStr).crossCons(env.lookupVariable(KeywordSymbols.Start).crossAppend(env.lookupVariable(KeywordSymbols.Mode).crossAppend(Compound.nil)))),null,globals).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);}
/// <summary>
/// Splits RestParams into P3 and Rest. With no third argument the match fails, nil is returned, and
/// Start and Mode stay nil.
/// </summary>
public  Flowable ProcessStartParam(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.RestParams).getHead();Flowable matchresult = null;
Frame cframe=PairFrame.nil
;if (((matchresult = MatchStartSegment(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return ApplyStartParam( env,globals);}else {matchresult = PairFrame.nil
;return Compound.nil
;}}
/// <summary>
/// Start is replaced only when P3 is not one of the default forms recognized by IsDefaultStart.
/// Otherwise it stays nil and LastIndexOf gets no start argument. Compare handling runs in both
/// cases.
/// </summary>
public  Flowable ApplyStartParam(Environment env, Globals globals){if ((object)IsDefaultStart( env,globals).getHead()==(object)Globals.FALSE) {
// The new Start is P3 forced to integer, minus OneValue, then simplified. For P3 written as 5, the
// expression is 5 minus 1 before simplification.
env.setVariable(KeywordSymbols.Start,env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.IntegerType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.P3).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals)).forceAllSolutions()
;}return ProcessCompareParam( env,globals);}
/// <summary>
/// Sets Mode from the arguments after the start position. An empty Rest, or one whose every element
/// is a binary-compare form, leaves Mode nil. A single text-compare form sets Mode to the culture
/// ignore-case id. Any other single element logs a different-behavior warning and leaves Mode nil.
/// Two or more elements that are not all binary-compare forms throw OutOfTheLanguageException.
/// </summary>
public  Flowable ProcessCompareParam(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.Rest).getHead();Flowable matchresult = null;
// The binary branch returns nil without adjoining, since nothing it binds is used afterward.
Frame cframe=PairFrame.nil
;if (((matchresult = MatchBinaryCompareRest(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {return Compound.nil
;}else if (((matchresult = MatchTextCompareRest(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.setVariable(KeywordSymbols.Mode,env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.CurrentCultureCompound ?? (VisualBasicAliasTable.CurrentCultureCompound = new Compound((Sexp)VisualBasicAliasTable.CurrentCultureIgnoreCaseName,Compound.nil)),null,globals));} else if (((matchresult = MatchOtherCompareRest(tok,PairFrame.nil
, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.LogDifferentBehaviorEwi).apply(VisualBasicAliasTable.IntCompound ?? (VisualBasicAliasTable.IntCompound = new Compound((Sexp)VisualBasicAliasTable.InStrRevShortName,new Compound((Sexp)VisualBasicAliasTable.LastIndexOfName,Compound.nil))),null,globals);}else throw new OutOfTheLanguageException((Flowable)VisualBasicAliasTable.MatchCaseKey);}
/// <summary>
/// Accepts a segment of exactly one element and binds it to OtherCase. It is reached only after the
/// binary and text forms have failed.
/// </summary>
public  Flowable MatchOtherCompareRest(Sexp expr, Frame cframe, Environment env, Globals globals){if (expr is SegmentAtom) {Flowable listmatchresult = BindOtherCase(((SegmentAtom) expr).segmentValue(), cframe, env,globals);if (listmatchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}else cframe=(Frame) listmatchresult;
} else return KStream.theEmptyStream
;return cframe;}
public  Flowable BindOtherCase(Compound exp, Frame cframe, Environment env, Globals globals){if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {cframe=cframe.addBinding(new Binding(KeywordSymbols.OtherCase,(Flowable) exp.car)
);
return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// Text form: Rest must be a SegmentAtom holding exactly one element.
/// </summary>
public  Flowable MatchTextCompareRest(Sexp exp, Frame cframe, Environment env, Globals globals){if (exp is SegmentAtom) {return MatchSingleTextCompare(((SegmentAtom) exp).segmentValue(), cframe, env,globals);} else return KStream.theEmptyStream
;}
/// <summary>
/// Exactly one element. Two or more fall through to the OtherCase test.
/// </summary>
public  Flowable MatchSingleTextCompare(Compound exp, Frame cframe, Environment env, Globals globals){if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {return MatchTextCompareValue(exp.car,cframe, env,globals);} else return KStream.theEmptyStream
;}
/// <summary>
/// Tries the OneValue constant first. A lazy test, under label 7, checks whether the element is a
/// reference to the text-compare constant.
/// </summary>
public  Flowable MatchTextCompareValue(Sexp exp, Frame cframe, Environment env, Globals globals){Frame empty_match_map = cframe;Flowable cons_match_list = null;
if (true) {cons_match_list = MatchOneValue(exp,cframe, env,globals);
} return cons_match_list.interleave(new GenericPromise(this,7,exp,empty_match_map,env,globals));}
/// <summary>
/// Binds the element to Ref1 when it is a Vb6Ref. The frame is kept only if IsTextCompareReference
/// answers something other than FALSE.
/// </summary>
public  Flowable MatchTextCompareReference(Sexp exp, Frame cframe, Environment env, Globals globals){return CheckTextCompareReference(BindTextCompareReference(exp,cframe, env,globals), env,globals);}
/// <summary>
/// Succeeds with the frame unchanged when the element equalp OneValue.
/// </summary>
public  Flowable MatchOneValue(Sexp exp, Frame cframe, Environment env, Globals globals){if (!exp.equalp((Sexp) VisualBasicAliasTable.OneValue))
return KStream.theEmptyStream;
return cframe;}
/// <summary>
/// Filters a candidate frame by the reference query. An empty input stays empty, and an empty
/// answer rejects the frame.
/// </summary>
public  Flowable CheckTextCompareReference(Flowable matchresult, Environment env, Globals globals){Flowable matchresult2 = null;if (matchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}
matchresult2 =null;
// A single answer keeps the frame unless it is Globals.FALSE. With several answers, each one is
// mapped through label 6, giving the frame once per non-FALSE answer.
if (((matchresult2 = IsTextCompareReference(env.adjoin((Frame)matchresult), globals))!=KStream.theEmptyStream) ) {if (matchresult2.isSingletonStream()) {if (matchresult2!=Globals.FALSE) {matchresult2 = matchresult;}else {matchresult2 = KStream.theEmptyStream;}}else {return matchresult2.flatmap(new GenericInternalFunction(this,6,matchresult));}}else {matchresult2 = KStream.theEmptyStream;}return matchresult2;}
/// <summary>
/// Evaluated in the environment extended with the candidate frame, so Ref1 here is the element
/// under test.
/// </summary>
public  Flowable IsTextCompareReference(Environment env, Globals globals){return env.lookupVariable(KeywordSymbols.IsRefToQuery).apply(env.lookupVariable(KeywordSymbols.Ref1).crossCons(((Sexp)VisualBasicAliasTable.VbaVbTextCompareName).crossCons(Compound.nil)),null,globals);}
/// <summary>
/// Does not consult an existing Ref1 binding, because the text form matches only one element.
/// </summary>
public  Flowable BindTextCompareReference(Sexp exp, Frame cframe, Environment env, Globals globals){if (AMHelper.isType(KeywordSymbols.Vb6Ref,exp, env, globals)) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Ref1,(Flowable) exp)
);} else return KStream.theEmptyStream
;return cframe;}
/// <summary>
/// Binary form: Rest must be a SegmentAtom, and every element is checked in turn.
/// </summary>
public  Flowable MatchBinaryCompareRest(Sexp exp, Frame cframe, Environment env, Globals globals){if (exp is SegmentAtom) {return MatchBinaryCompareSegment(((SegmentAtom) exp).segmentValue(), cframe, env,globals);} else return KStream.theEmptyStream
;}
public  Flowable MatchBinaryCompareSegment(Compound exp, Frame cframe, Environment env, Globals globals){return MatchBinaryCompareElements(exp,exp,cframe, env,globals);}
/// <summary>
/// Threads the frame through the loop, so a Ref1 bound by one element constrains the next. A
/// multi-frame result resumes the loop through label 5 with the remaining list. Example: (ZeroValue
/// ref) succeeds if ref refers to the binary-compare constant; (ref OneValue) fails at the second
/// element.
/// </summary>
public  Flowable MatchBinaryCompareElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
Flowable matchresult = null;Frame inputframe=cframe;while ((exp!=Compound.nil)) {if (((matchresult = MatchBinaryCompareElement(exp.car,inputframe, env,globals))!=KStream.theEmptyStream) ) {exp = exp.cdr;if (matchresult.isSingletonStream()) {inputframe = (Frame)matchresult.getHead();}else return matchresult.flatmap(new GenericInternalFunction(this,5,exp,iseg,env,globals));}else return MatchEndOfBinaryCompare(exp,cframe, env,globals);}return MatchEndOfBinaryCompare(exp,cframe, env,globals); }
public  Flowable MatchBinaryCompareElement(Sexp exp, Frame cframe, Environment env, Globals globals){return MatchBinaryCompareValue(exp,cframe, env,globals);}
/// <summary>
/// Succeeds only when the whole segment was consumed, so an empty segment also matches.
/// </summary>
public  Flowable MatchEndOfBinaryCompare(Compound exp, Frame cframe, Environment env, Globals globals){if (exp==Compound.nil) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// Per-element alternatives: the ZeroValue constant first, then under label 4 a DefaultValue
/// placeholder, which in turn is interleaved under label 3 with a reference to the binary-compare
/// constant.
/// </summary>
public  Flowable MatchBinaryCompareValue(Sexp exp, Frame cframe, Environment env, Globals globals){Frame empty_match_map = cframe;Flowable cons_match_list = null;
if (true) {cons_match_list = MatchZeroValue(exp,cframe, env,globals);
} return cons_match_list.interleave(new GenericPromise(this,4,exp,empty_match_map,env,globals));}
/// <summary>
/// Binds or checks Ref1, then filters the frame by IsBinaryCompareReference.
/// </summary>
public  Flowable MatchBinaryCompareReference(Sexp exp, Frame cframe, Environment env, Globals globals){return CheckBinaryCompareReference( BindBinaryCompareReference(exp,cframe, env,globals), env,globals);}
public  Flowable MatchDefaultValueAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){return MatchDefaultValue(exp,cframe, env,globals);}
public  Flowable MatchZeroValue(Sexp exp, Frame cframe, Environment env, Globals globals){if (!exp.equalp((Sexp) VisualBasicAliasTable.ZeroValue))
return KStream.theEmptyStream;
return cframe;}
/// <summary>
/// Same filtering as CheckTextCompareReference, with label 2 as the per-answer filter when the
/// query yields several answers.
/// </summary>
public  Flowable CheckBinaryCompareReference(Flowable matchresult, Environment env, Globals globals){Flowable matchresult2 = null;if (matchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}
matchresult2 =null;
if (((matchresult2 = IsBinaryCompareReference(env.adjoin((Frame)matchresult), globals))!=KStream.theEmptyStream) ) {if (matchresult2.isSingletonStream()) {if (matchresult2!=Globals.FALSE) {matchresult2 = matchresult;}else {matchresult2 = KStream.theEmptyStream;}}else {return matchresult2.flatmap(new GenericInternalFunction(this,2,matchresult));}}else {matchresult2 = KStream.theEmptyStream;}return matchresult2;}
/// <summary>
/// Asks IsRefToQuery whether Ref1 refers to the binary-compare constant named in
/// VisualBasicAliasTable.
/// </summary>
public  Flowable IsBinaryCompareReference(Environment env, Globals globals){return env.lookupVariable(KeywordSymbols.IsRefToQuery).apply(env.lookupVariable(KeywordSymbols.Ref1).crossCons(((Sexp)VisualBasicAliasTable.VbaVbBinaryCompareName).crossCons(Compound.nil)),null,globals);}
/// <summary>
/// When an earlier element already bound Ref1, the new element must equalp it. Otherwise it is
/// bound now. An element that is not a Vb6Ref fails.
/// </summary>
public  Flowable BindBinaryCompareReference(Sexp exp, Frame cframe, Environment env, Globals globals){if (AMHelper.isType(KeywordSymbols.Vb6Ref,exp, env, globals)) {if ((object)cframe.getValue(KeywordSymbols.Ref1)!=null) {if (!cframe.getBinding(KeywordSymbols.Ref1).firstValue().equalp(exp)) return KStream.theEmptyStream
;
}else cframe=cframe.addBinding(new Binding(KeywordSymbols.Ref1,(Flowable) exp)
);} else return KStream.theEmptyStream
;return cframe;}
/// <summary>
/// Matches a DefaultValue functor; MatchEmptyDefaultValueArguments then requires it to have no
/// arguments.
/// </summary>
public  Flowable MatchDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DefaultValueType))!=null) {return MatchEmptyDefaultValueArguments(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
public  Flowable MatchEmptyDefaultValueArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (exp==Compound.nil) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// Returns Globals.TRUE when any default-start form matches P3, and Globals.FALSE otherwise. Only
/// emptiness of the match stream is tested.
/// </summary>
public  Flowable IsDefaultStart(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.P3).getHead();Flowable matchresult = null;
Frame cframe=PairFrame.nil
;if (((matchresult = MatchDefaultStart(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {return Globals.TRUE;}else {matchresult = PairFrame.nil
;return Globals.FALSE;}}
/// <summary>
/// Alternatives for P3: NegType applied to OneValue, then under label 1 the MinusOneValue constant,
/// then under label 0 a DefaultValue placeholder with no arguments.
/// </summary>
public  Flowable MatchDefaultStart(Sexp exp, Frame cframe, Environment env, Globals globals){Frame empty_match_map = cframe;Flowable cons_match_list = null;
if (true) {cons_match_list = MatchNegatedOne(exp,cframe, env,globals);
} return cons_match_list.interleave(new GenericPromise(this,1,exp,empty_match_map,env,globals));}
/// <summary>
/// Deferred third alternative, reached through label 0.
/// </summary>
public  Flowable MatchDefaultStartValue(Sexp exp, Frame cframe, Environment env, Globals globals){return MatchStartDefaultValue(exp,cframe, env,globals);}
/// <summary>
/// Succeeds with the frame unchanged when the element equalp MinusOneValue.
/// </summary>
public  Flowable MatchMinusOneValue(Sexp exp, Frame cframe, Environment env, Globals globals){if (!exp.equalp((Sexp) VisualBasicAliasTable.MinusOneValue))
return KStream.theEmptyStream;
return cframe;}
/// <summary>
/// DefaultValue functor with an empty argument list, checked by MatchEmptyStartDefaultArguments.
/// </summary>
public  Flowable MatchStartDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DefaultValueType))!=null) {return MatchEmptyStartDefaultArguments(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
public  Flowable MatchEmptyStartDefaultArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (exp==Compound.nil) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// Requires a NegType functor, then the argument check below.
/// </summary>
public  Flowable MatchNegatedOne(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.NegType))!=null) {return MatchNegatedOneArguments(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one argument equal to OneValue. (NegType OneValue) matches; (NegType 2) or two arguments
/// do not.
/// </summary>
public  Flowable MatchNegatedOneArguments(Compound exp, Frame cframe, Environment env, Globals globals){if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp((Sexp) VisualBasicAliasTable.OneValue))) {return cframe;}else return KStream.theEmptyStream
;}
/// <summary>
/// RestParams must be a SegmentAtom holding at least one element.
/// </summary>
public  Flowable MatchStartSegment(Sexp exp, Frame cframe, Environment env, Globals globals){if (exp is SegmentAtom) {return BindStartParam(((SegmentAtom) exp).segmentValue(), cframe, env,globals);} else return KStream.theEmptyStream
;}
/// <summary>
/// The first element becomes P3, and the remainder, possibly empty, becomes Rest via
/// BindRestAfterStart.
/// </summary>
public  Flowable BindStartParam(Compound exp, Frame cframe, Environment env, Globals globals){if (exp!=Compound.nil) {cframe=cframe.addBinding(new Binding(KeywordSymbols.P3,(Flowable) exp.car)
);
exp = exp.cdr;}else return KStream.theEmptyStream;return BindRestAfterStart(exp,exp,cframe, env,globals);}
/// <summary>
/// Rest is always a SegmentAtom, even when empty, which the compare matchers depend on.
/// </summary>
public  Flowable BindRestAfterStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe.addBinding(new Binding(KeywordSymbols.Rest,(Flowable) new SegmentAtom(exp,Compound.nil)
));}
/// <summary>
/// Requires the ParamList functor before binding P1, P2 and the remainder.
/// </summary>
public  Flowable MatchInStrRevParamList(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return BindInStrRevParams(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
/// <summary>
/// Needs at least two items. A one-item list yields theEmptyStream, and TranslateInStrRev returns
/// nil.
/// </summary>
public  Flowable BindInStrRevParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp!=Compound.nil) {cframe=cframe.addBinding(new Binding(KeywordSymbols.P1,(Flowable) exp.car)
);
exp = exp.cdr;}else return KStream.theEmptyStream;if (exp!=Compound.nil) {cframe=cframe.addBinding(new Binding(KeywordSymbols.P2,(Flowable) exp.car)
);
exp = exp.cdr;}else return KStream.theEmptyStream;return BindInStrRevRestParams(exp,exp,cframe, env,globals);}
/// <summary>
/// RestParams is wrapped as a SegmentAtom even when empty, so MatchStartSegment can still test it.
/// </summary>
public  Flowable BindInStrRevRestParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe.addBinding(new Binding(KeywordSymbols.RestParams,(Flowable) new SegmentAtom(exp,Compound.nil)
));}
/// <summary>
/// InStrB takes one argument expression bound to Expression, with the same one-element rule as the
/// other rules.
/// </summary>
public  Flowable BindInStrBArguments(Compound exp, Environment env, Globals globals){Frame ttable =PairFrame.nil
;if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {ttable=ttable.addBinding(new Binding(KeywordSymbols.Expression,(Flowable) exp.car)
);return ttable;} else return KStream.theEmptyStream
;} public  Flowable ApplyInStrB(Environment env, Globals globals){return TranslateInStrB(env,globals);}
/// <summary>
/// Any ParamList is accepted, and all its items become Params for trimming in
/// TranslateInStrBParams. A non-ParamList expression returns Compound.nil.
/// </summary>
public  Flowable TranslateInStrB(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.Expression).getHead();Flowable matchresult = null;
Frame cframe=PairFrame.nil
;if (((matchresult = MatchInStrBParamList(tok, cframe, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return TranslateInStrBParams( env,globals);}else {matchresult = PairFrame.nil
;return Compound.nil
;}}
/// <summary>
/// ParamsClean is produced by the RemoveLastDefaultValues function and forced before
/// TranslateInStrBCall reads it.
/// </summary>
public  Flowable TranslateInStrBParams(Environment env, Globals globals){((Sexp)env.defineVariable(KeywordSymbols.ParamsClean,env.lookupVariable(KeywordSymbols.RemoveLastDefaultValues).apply(env.lookupVariable(KeywordSymbols.Params).crossCons(Compound.nil)
,null,globals))).forceAllSolutions();return TranslateInStrBCall( env,globals);}
/// <summary>
/// Picks the helper call by the number of items left in ParamsClean. Two give InStrB(StrCheck,
/// StrMatch), three give InStrB(Start, StrCheck, StrMatch), and four log that the compare argument
/// was removed, then emit the three-item form. Any other count, or a ParamsClean that is not a
/// SegmentAtom, logs the function as not supported and returns that log result. Strings are forced
/// to the string type and Start to the integer type.
/// </summary>
public  Flowable TranslateInStrBCall(Environment env, Globals globals){Sexp tok = env.lookupVariable(KeywordSymbols.ParamsClean).getHead();Flowable matchresult = null;
Frame cframe=PairFrame.nil
;if (((matchresult = MatchTwoParams(tok,PairFrame.nil
, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(((Sexp)VisualBasicAliasTable.StringsHelperName).crossCons(((Sexp)VisualBasicAliasTable.InStrBShortName).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrCheck).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrMatch).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals);} else if (((matchresult = MatchThreeParams(tok,PairFrame.nil
, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(((Sexp)VisualBasicAliasTable.StringsHelperName).crossCons(((Sexp)VisualBasicAliasTable.InStrBShortName).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.IntegerType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrCheck).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrMatch).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))))),null,globals);} else if (((matchresult = MatchFourParams(tok,PairFrame.nil
, env,globals))!=KStream.theEmptyStream) ) {env=env.adjoin((Frame)matchresult.getHead());return TranslateInStrBWithCompare( env,globals);}else {matchresult = PairFrame.nil
;env=env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(KeywordSymbols.LogEwi).apply(env.lookupVariable(KeywordSymbols.LogmFunctionNotSupported).crossCons(((Sexp)VisualBasicAliasTable.StringsInStrBName).crossCons(Compound.nil)),null,globals);}}
/// <summary>
/// CompareMethod is bound by BindFourParams but not passed to the helper. The removal warning is
/// forced first, so it is logged before the call expression is returned.
/// </summary>
public  Flowable TranslateInStrBWithCompare(Environment env, Globals globals){env.lookupVariable(KeywordSymbols.LogEwi).apply(env.lookupVariable(KeywordSymbols.LogmFunctionParameterRemoved).crossCons(((Sexp)VisualBasicAliasTable.VbaInStrBFunctionName).crossCons(((Sexp)VisualBasicAliasTable.CompareMethodName).crossCons(Compound.nil))),null,globals).forceAllSolutions()
;return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(((Sexp)VisualBasicAliasTable.StringsHelperName).crossCons(((Sexp)VisualBasicAliasTable.InStrBShortName).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.IntegerType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrCheck).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(KeywordSymbols.StrMatch).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))))),null,globals);}
/// <summary>
/// Requires a SegmentAtom and a successful four-item binding, and returns the extended frame.
/// </summary>
public  Flowable MatchFourParams(Sexp expr, Frame cframe, Environment env, Globals globals){Flowable listmatchresult = null;
if (expr is SegmentAtom) {listmatchresult = BindFourParams(((SegmentAtom) expr).segmentValue(), cframe, env,globals);if (listmatchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}else cframe=(Frame) listmatchresult;
} else return KStream.theEmptyStream
;return cframe;}
/// <summary>
/// Exactly four items, bound in order as Start, StrCheck, StrMatch and CompareMethod.
/// </summary>
public  Flowable BindFourParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp.Length()==4) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Start,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.StrCheck,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.StrMatch,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.CompareMethod,(Flowable) exp.car)
);
exp = exp.cdr;return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// Requires a SegmentAtom and a successful three-item binding.
/// </summary>
public  Flowable MatchThreeParams(Sexp expr, Frame cframe, Environment env, Globals globals){Flowable listmatchresult = null;
if (expr is SegmentAtom) {listmatchresult = BindThreeParams(((SegmentAtom) expr).segmentValue(), cframe, env,globals);if (listmatchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}else cframe=(Frame) listmatchresult;
} else return KStream.theEmptyStream
;return cframe;}
/// <summary>
/// Exactly three items, bound as Start, StrCheck and StrMatch.
/// </summary>
public  Flowable BindThreeParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp.Length()==3) {cframe=cframe.addBinding(new Binding(KeywordSymbols.Start,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.StrCheck,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.StrMatch,(Flowable) exp.car)
);
exp = exp.cdr;return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// Requires a SegmentAtom and a successful two-item binding.
/// </summary>
public  Flowable MatchTwoParams(Sexp expr, Frame cframe, Environment env, Globals globals){Flowable listmatchresult = null;
if (expr is SegmentAtom) {listmatchresult = BindTwoParams(((SegmentAtom) expr).segmentValue(), cframe, env,globals);if (listmatchresult==KStream.theEmptyStream) {return KStream.theEmptyStream;}else cframe=(Frame) listmatchresult;
} else return KStream.theEmptyStream
;return cframe;}
/// <summary>
/// Exactly two items. Here the first item is StrCheck, not Start.
/// </summary>
public  Flowable BindTwoParams(Compound exp, Frame cframe, Environment env, Globals globals){if (exp.Length()==2) {cframe=cframe.addBinding(new Binding(KeywordSymbols.StrCheck,(Flowable) exp.car)
);
exp = exp.cdr;cframe=cframe.addBinding(new Binding(KeywordSymbols.StrMatch,(Flowable) exp.car)
);
exp = exp.cdr;return cframe;} else return KStream.theEmptyStream
;}
/// <summary>
/// Requires the ParamList functor, then keeps every item as one segment.
/// </summary>
public  Flowable MatchInStrBParamList(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null) {return MatchInStrBParamSegment(((Compound) exp).cdr,cframe, env,globals);}else return KStream.theEmptyStream;
}
public  Flowable MatchInStrBParamSegment(Compound exp, Frame cframe, Environment env, Globals globals){return BindInStrBParams(exp,exp,cframe, env,globals);}
/// <summary>
/// Params is a SegmentAtom of all items, possibly empty, which RemoveLastDefaultValues receives.
/// </summary>
public  Flowable BindInStrBParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe.addBinding(new Binding(KeywordSymbols.Params,(Flowable) new SegmentAtom(exp,Compound.nil)
));}
    /// <summary>
    /// Runs deferred work for GenericPromise and GenericInternalFunction objects created in this
    /// class. Promise labels 10, 7, 4, 3, 1 and 0 rerun a matcher from the state array (exp, frame,
    /// env, globals). Internal-function labels 9, 8, 5, 6 and 2 receive the current frame or query
    /// answer as arg.
    /// </summary>
    public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        switch( label ) {
// Deferred CallType alternative for the six-argument Ipmt form.
case 10:
{
return MatchIpmtCallAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
// state holds the elements after the ParamList, env and globals; arg is one frame from the
// ParamList match.
case 9:
{
return MatchRemainingCallArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
}
// Resumes the trailing-argument loop for one frame. state holds the remaining list and the segment
// start.
case 8:
{
return MatchRemainingCallArgumentsFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
// Deferred text-compare reference alternative, started from the saved frame.
case 7:
{
return MatchTextCompareReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
// Per-answer filter for the text reference query: state[0] is the candidate frame, kept unless the
// answer is FALSE.
case 6:
{
if ((object)arg!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
return (Flowable)(state[0]);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
;
}
// Resumes the binary-compare loop for one frame with the remaining list and segment start.
case 5:
{
return MatchBinaryCompareElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
// Second binary-compare alternative: the DefaultValue placeholder, interleaved with the reference
// alternative under label 3, both starting from the saved frame.
case 4:
{
Flowable interm = MatchDefaultValueAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
return  interm.interleave(new GenericPromise((DelayedCallInterface)this, 3,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
}
// Third binary-compare alternative: a reference to the binary-compare constant.
case 3:
{
return MatchBinaryCompareReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
// Per-answer filter for the binary reference query, with the same rule as label 6.
case 2:
{
if ((object)arg!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
return (Flowable)(state[0]);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
;
}
// Second default-start alternative: MinusOneValue, interleaved with the placeholder test under
// label 0.
case 1:
{
Flowable interm = MatchMinusOneValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
return  interm.interleave(new GenericPromise((DelayedCallInterface)this, 0,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
}
// Third default-start alternative: a DefaultValue placeholder with no arguments.
case 0:
{
return MatchDefaultStartValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
}
}
// Reached only for a label outside 0 to 10; this class creates none.
return null;
}
/// <summary>
/// closureid selects the rule in apply and is copied by getcopy. The constructor does not use
/// globals, so getcopy can pass null. apply binds the argument list for the selected rule and runs
/// it in the environment extended with that binding.
/// </summary>
public  int closureid = 0;public RuleClosure(int cid, Environment env, Globals globals):base(env){closureid=cid;}public  override Flowable apply(Compound args, Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// retvalue stays null when binding fails or the id selects no rule.
Flowable retvalue=null;
Flowable bindings=null;
// Each case binds first and translates only when binding produced a frame.
switch ((int)closureid){
case 3:
if (true) {bindings= BindIpmtArguments(args, env, globals);if (bindings!=KStream.theEmptyStream)retvalue=ApplyIpmt(env.adjoin((Frame)bindings.getHead()),globals);}break;
case 2:
if (true) {bindings= BindFloorArguments(args, env, globals);if (bindings!=KStream.theEmptyStream)retvalue=ApplyFloor(env.adjoin((Frame)bindings.getHead()),globals);}break;
case 1:
if (true) {bindings= BindInStrRevArguments(args, env, globals);if (bindings!=KStream.theEmptyStream)retvalue=ApplyInStrRev(env.adjoin((Frame)bindings.getHead()),globals);}break;
case 0:
if (true) {bindings= BindInStrBArguments(args, env, globals);if (bindings!=KStream.theEmptyStream)retvalue=ApplyInStrB(env.adjoin((Frame)bindings.getHead()),globals);}break;
}
// Handles an argument list without exactly one element. The CallXOperator marker, compared by
// reference, gives an empty stream. Any other symbol is returned unchanged, and anything else
// throws OutOfTheLanguageException.
if (bindings==KStream.theEmptyStream) {if ((object)exp==(object)KeywordSymbols.CallXOperator) retvalue = KStream.theEmptyStream; else if (exp is SymbolAtom) return exp; else throw new OutOfTheLanguageException(exp);}

        // For an id outside 0 to 3, bindings stays null, the check above is skipped, and null is
        // returned.
        return retvalue;
    }
    
    /// <summary>
    /// Creates a closure for the same rule, bound to the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new RuleClosure(closureid,env,null);
    }
}
}
