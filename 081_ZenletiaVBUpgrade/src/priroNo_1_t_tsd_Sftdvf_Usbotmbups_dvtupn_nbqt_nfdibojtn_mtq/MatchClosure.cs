/*
 * Implements a closure whose behaviour is chosen by closureid. Each id pairs an argument-list
 * pattern with a body, and the body runs in the closure's environment extended by the frame the
 * pattern binds. For a plain call, apply runs the body on the first frame; when exp is
 * CallXOperator it flatmaps the frame stream through GenericInternalFunction, whose label brings
 * control back into call to run the same body. Id 1 takes a project name and a complete name, is
 * gated on IsCustomMapsEnabledVar, and evaluates the custom map text for that type declaration. Id
 * 2 takes one name, is gated on StringQuery, and feeds it through GetCustomMapKeys into
 * GetInfoForTypeDecl; ids 0 and 3 accept any argument list and return nil.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.exceptions;


using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


using Zenletia.Kablok.Runtime.utils;







namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
  /// <summary>
  /// The env used throughout is inherited from ClosureAtom and set by the constructor. Every label
  /// handed to GenericInternalFunction here must have a matching case in call.
  /// </summary>
  [Serializable]
public class MatchClosure : ClosureAtom{



/// <summary>
/// Id 3 pattern: binds Anything to a segment spanning the entire argument list, so any list
/// matches, including the empty one.
/// </summary>
public Flowable BindWholeSegment(Compound exp,Environment env,Globals globals ) {
Frame cframe=PairFrame.nil;
return BindSegment(exp, exp, cframe, env, globals);
}

public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals ) {
return cframe=cframe.addBinding(new Binding(CustomMappingSymbols.Anything,new SegmentAtom(exp,(Compound)Compound.nil))); ;}

public Flowable EmptyResult(Environment env,Globals globals ) {return Compound.nil;}

/// <summary>
/// Id 2 pattern: (X) binds CompleteName to X, while () or (X Y) yield the empty stream before the
/// guard runs.
/// </summary>
public Flowable MatchSingleElement(Compound exp,Environment env,Globals globals ) {
Frame cframe=PairFrame.nil;
if(exp == Compound.nil || exp.cdr != Compound.nil) {
return KStream.theEmptyStream;
}
return ContinueWithMatch(BindSingleItem(exp.car, cframe, env, globals), env, globals);
}

/// <summary>
/// Guard step: an empty guard result, or a single FALSE, rejects the match. A stream of several
/// values is flatmapped through label 3, which keeps the saved frame once for each non-FALSE value.
/// </summary>
public Flowable ContinueWithMatch(Flowable matchresult,Environment env,Globals globals ) {
if(matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
}

// The match result is a frame here, so the guard sees CompleteName bound.
Flowable localenv = ApplyToEmptyList( env.adjoin((Frame)(object)matchresult), globals );

if(localenv == KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
if(!(localenv.isSingletonStream())) {
return localenv.flatmap(new GenericInternalFunction( this, 3, new object[] { matchresult } ));
}
if(localenv == Globals.FALSE) {
return KStream.theEmptyStream;
}
return matchresult;
}

public Flowable ApplyToEmptyList(Environment env,Globals globals ) {
// Calls StringQuery with a one-element argument list holding CompleteName.
return env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil),null,globals); ;}

public Flowable BindSingleItem(Sexp exp,Frame cframe,Environment env,Globals globals ) {
return cframe=cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,exp)); ;}

/// <summary>
/// Id 2 body: GetCustomMapKeys is applied to CompleteName, and its result, appended to an empty
/// list, becomes the argument list of GetInfoForTypeDecl.
/// </summary>
public Flowable MatchPairTail(Environment env,Globals globals ) {
return env.lookupVariable(CustomMappingSymbols.GetInfoForTypeDecl).apply(env.lookupVariable(CustomMappingSymbols.GetCustomMapKeys).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals); ;}

/// <summary>
/// Id 1 pattern: (P C) binds ProjectName=P and CompleteName=C. (P) leaves exp nil after the first
/// step, and (P C D) leaves a non-nil cdr, so both fail.
/// </summary>
public Flowable MatchFirstElement(Compound exp,Environment env,Globals globals ) {
Frame cframe=PairFrame.nil;
if(exp == Compound.nil) {
return KStream.theEmptyStream;
}
cframe=cframe.addBinding(new Binding(CustomMappingSymbols.ProjectName,exp.car));
exp = exp.cdr;
if(exp == Compound.nil || exp.cdr != Compound.nil) {
return KStream.theEmptyStream;
}
return ContinueFirstMatch(BindItem(exp.car, cframe, env, globals), env, globals);
}

/// <summary>
/// Same guard scheme as ContinueWithMatch, using label 1 and LookupTail as the test.
/// </summary>
public Flowable ContinueFirstMatch(Flowable matchresult,Environment env,Globals globals ) {
if(matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
}

Flowable localenv = LookupTail( env.adjoin((Frame)(object)matchresult), globals );

if(localenv == KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
if(!(localenv.isSingletonStream())) {
return localenv.flatmap(new GenericInternalFunction( this, 1, new object[] { matchresult } ));
}
if(localenv == Globals.FALSE) {
return KStream.theEmptyStream;
}
return matchresult;
}

/// <summary>
/// The guard is the stored value of IsCustomMapsEnabledVar itself, not a call.
/// </summary>
public Flowable LookupTail(Environment env,Globals globals ) {
return env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar); ;}

public Flowable BindItem(Sexp exp,Frame cframe,Environment env,Globals globals ) {
return cframe=cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,exp)); ;}

/// <summary>
/// Id 1 body: CmSymbol starts as nil, and Info holds the map text that CustomMaps returns for the
/// bound project and complete name.
/// </summary>
public Flowable DefineTypeMap(Environment env,Globals globals ) {
((Sexp)env.defineVariable(CustomMappingSymbols.CmSymbol,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(CustomMappingSymbols.Info,ImportUtils.wrapString(CustomMaps.GetMapForTypeDecl(ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.ProjectName)),ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.CompleteName))))) ).forceAllSolutions();
Flowable hasMap;
// NullQuery(Info) not being FALSE means Info is empty, so hasMap becomes FALSE and CmSymbol stays
// nil. Otherwise the next statement reads Info as an expression and evaluates it in the optimized
// environment, storing the result in CmSymbol.
if(env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE) {
hasMap = Globals.FALSE;  }
else hasMap = Globals.TRUE;
(hasMap.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(CustomMappingSymbols.CmSymbol,env.lookupVariable(CustomMappingSymbols.Eval).apply(env.lookupVariable(CustomMappingSymbols.ReadFromString).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons(Compound.nil),null,globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// ResolveMatch then turns whatever CmSymbol holds into the result.
return ResolveMatch( env, globals ); ;}

/// <summary>
/// The cases are tried in order. Nil returns nil, and the DeleteDeclAtom marker triggers
/// FinishMatch. Any other value is bound to TargetName and returned; BindResult accepts any
/// expression, so it has to come last.
/// </summary>
public Flowable ResolveMatch(Environment env,Globals globals ) {
Sexp retpart = env.lookupVariable(CustomMappingSymbols.CmSymbol).getHead();
Flowable retobj = null;
if((retobj = CheckEmpty(retpart, PairFrame.nil ,env,globals)) != KStream.theEmptyStream) {
    return Compound.nil;}
if((retobj = CheckEqualsMarker(retpart, PairFrame.nil ,env,globals)) != KStream.theEmptyStream) {
    env = env.adjoin((Frame)(object)retobj.getHead());
    return FinishMatch(env, globals); }
if((retobj = BindResult(retpart, PairFrame.nil ,env,globals)) != KStream.theEmptyStream) {
    env = env.adjoin((Frame)(object)retobj.getHead());
    return env.lookupVariable(CustomMappingSymbols.TargetName); }
// Reached only when none of the three checks produced a frame.
throw new OutOfTheLanguageException((Flowable)SyntaxAtoms.MatchCaseAtom);
}

public Flowable BindResult(Sexp expr,Frame cframe,Environment env,Globals globals ) {
return cframe=cframe.addBinding(new Binding(CustomMappingSymbols.TargetName,expr)); ;}

/// <summary>
/// Logs a custom-mapping-element-removed message naming CompleteName through LogEwi, then runs
/// CommentCurrentStatement on StatementsControlVar with no arguments.
/// </summary>
public Flowable FinishMatch(Environment env,Globals globals ) {
(env.lookupVariable(CustomMappingSymbols.LogEwi).apply((env.lookupVariable(CustomMappingSymbols.LogCustomMappingElementRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil))),null,globals)).forceAllSolutions();
MUtils.the_sexecuting(CustomMappingSymbols.CommentCurrentStatement,env.lookupVariable(CustomMappingSymbols.StatementsControlVar)).apply((Compound)Compound.nil,null,globals).forceAllSolutions();
return Compound.nil;
}

/// <summary>
/// Returns the unchanged frame when expr equals the marker, and the empty stream otherwise.
/// </summary>
public Flowable CheckEqualsMarker(Sexp expr,Frame cframe,Environment env,Globals globals ) {
if(!expr.equalp((Sexp)SyntaxAtoms.DeleteDeclAtom))return KStream.theEmptyStream;
return cframe; ;}

   /// <summary>
   /// Tests identity with Compound.nil, not structural equality.
   /// </summary>
   public Flowable CheckEmpty(Sexp expr,Frame cframe,Environment env,Globals globals ) {
if(!(expr == Compound.nil))return KStream.theEmptyStream;
return cframe; ;}

/// <summary>
/// Id 0 pattern, built the same way as id 3.
/// </summary>
public Flowable StartSegmentMatch(Compound exp,Environment env,Globals globals ) {
Frame cframe=PairFrame.nil;
return BindRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals ) {
return cframe=cframe.addBinding(new Binding(CustomMappingSymbols.Anything,new SegmentAtom(exp,(Compound)Compound.nil))); ;}

public Flowable EmptyClosure(Environment env,Globals globals ) {return Compound.nil;}

/// <summary>
/// Continuation entry used by GenericInternalFunction. Labels 0, 2, 4 and 5 adjoin the frame
/// carried in arg to the closure's env and run the body for ids 0, 1, 2 and 3 respectively. Labels
/// 1 and 3 filter guard results.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg ) {
Flowable retobj = null;
switch(label) {
case 5:
// The extended environment goes through InternalFunction.addjoinresult, a member reached through
// the type name rather than through this instance.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retobj = EmptyResult(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 4:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retobj = MatchPairTail(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 3:
// state[0] holds the frame saved when the guard's flatmap was built, and it is kept only when this
// guard value is not FALSE.
if(arg == Globals.FALSE) return KStream.theEmptyStream;
retobj = (Flowable)state[0];
break;
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retobj = DefineTypeMap(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
if(arg == Globals.FALSE) return KStream.theEmptyStream;
retobj = (Flowable)state[0];
break;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retobj = EmptyClosure(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
return retobj;
}

/// <summary>
/// Selects the pattern and body in apply and is copied by getcopy. Values outside 0 to 3 leave
/// apply returning null.
/// </summary>
public int closureid = 0;

public MatchClosure(int cid,Environment env,Globals globals ) : base(env) {
closureid = cid;
}

/// <summary>
/// globals is placed in the continuation state so that call can pass it on to the body.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals ) {
Flowable retobj = null;
Flowable matched = null;
switch(closureid) {
case 3:
matched = BindWholeSegment(args, env, globals);
if(matched != KStream.theEmptyStream) {
if(exp != CustomMappingSymbols.CallXOperator) retobj = EmptyResult(env.adjoin((Frame)(object)matched.getHead()), globals);
else retobj = matched.flatmap(new GenericInternalFunction( this, 5, new object[] { globals } ));
}
break;
case 2:
matched = MatchSingleElement(args, env, globals);
if(matched != KStream.theEmptyStream) {
if(exp != CustomMappingSymbols.CallXOperator) retobj = MatchPairTail(env.adjoin((Frame)(object)matched.getHead()), globals);
else retobj = matched.flatmap(new GenericInternalFunction( this, 4, new object[] { globals } ));
}
break;
case 1:
matched = MatchFirstElement(args, env, globals);
if(matched != KStream.theEmptyStream) {
if(exp != CustomMappingSymbols.CallXOperator) retobj = DefineTypeMap(env.adjoin((Frame)(object)matched.getHead()), globals);
else retobj = matched.flatmap(new GenericInternalFunction( this, 2, new object[] { globals } ));
}
break;
case 0:
matched = StartSegmentMatch(args, env, globals);
if(matched != KStream.theEmptyStream) {
if(exp != CustomMappingSymbols.CallXOperator) retobj = EmptyClosure(env.adjoin((Frame)(object)matched.getHead()), globals);
else retobj = matched.flatmap(new GenericInternalFunction( this, 0, new object[] { globals } ));
}
break;
}
// On a failed match, CallXOperator yields the empty stream, a symbol exp is returned as-is, and
// anything else throws.
if(matched == KStream.theEmptyStream) {
if(exp == CustomMappingSymbols.CallXOperator) retobj = KStream.theEmptyStream;
else if(exp is SymbolAtom) retobj = exp;
else throw new OutOfTheLanguageException(exp);
}
return retobj;
}

/// <summary>
/// Rebinds the same closure id to another environment.
/// </summary>
public override ClosureAtom getcopy(Environment env ) {
return new MatchClosure(closureid, env, null);
}

}
}
