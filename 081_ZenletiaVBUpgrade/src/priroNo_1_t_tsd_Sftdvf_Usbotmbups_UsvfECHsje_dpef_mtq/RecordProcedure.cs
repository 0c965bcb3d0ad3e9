/*
 * Implements four rewrite rules in one closure, and closureid picks which one runs. Each rule
 * takes exactly one argument expression. It matches that expression's head against a call or
 * funcall keyword followed by a fixed number of operands. It returns a sequence that logs and
 * emits a rem form for each captured operand, and then replaces the call's parameters with a newly
 * built event-args expression. Control runs from apply to Match…Args, Apply…Rule, Rewrite…Call,
 * the Match…Call, Parts, Head, Funcall and Keyword chain, Bind…Params and Build…Call. The lazy
 * continuations re-enter through call() by label, and the builders share compound slots cached in
 * CachedCompounds.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq 
{
/// <summary>
/// Closure whose behaviour depends on closureid. apply() runs a rule, call() resumes the deferred
/// matching steps, and getcopy() rebinds the same rule to another environment.
/// </summary>
[System.SerializableAttribute()]
public class RecordProcedure: ClosureAtom
{
    
    ///<summary>
    ///Constructor of this closure class
    ///</summary>
    ///<param name="cid">number of closure in file</param>
    ///<param name="env">{Environment} Current Environment to be an environment base</param>
    public RecordProcedure(int cid,Environment env, Globals globals):  base(env)
    {
        closureid = cid;
    }
    
    /// <summary>
    /// Selects the rule in apply(): 3 is WriteLocation, 2 is ApproxPosition, 1 is ReadPrior and 0
    /// is Bookmark. With any other value, apply() matches nothing and returns null.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Accepts only a one-element argument list and returns a fresh frame binding Exp to that
    /// element. A Frame is returned directly as the Flowable success value.
    /// </summary>
    public  Flowable MatchWriteLocationArgs( Compound exp, Environment env,Globals globals)
{
Flowable fb =null;
Frame bindings0 =  PairFrame.nil;
// Rejects both an empty list and a list with a second element. For example, (x) matches, while ()
// and (x y) give the empty stream.
if(((object)exp==(object)Compound.nil)||(!((object)exp.cdr==(object)Compound.nil)))
{
fb = KStream.theEmptyStream;}
else
{
// Exp holds the whole expression being rewritten, and every later step reads it back through the
// environment.
bindings0=bindings0.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car ));
return bindings0;}
return  fb;
}

    /// <summary>
    /// Each placeholder is first defined as the result of applying the Nop keyword to no arguments.
    /// Build…Call later updates the placeholders with setVariable instead of defining them, so they
    /// must already exist before RewriteWriteLocationCall runs. If the rewrite finds no match, they
    /// keep the Nop value.
    /// </summary>
    public  Flowable ApplyWriteLocationRule( Environment env,Globals globals)
{
((Sexp) (env.defineVariable(SymbolTable2.WriteLocationExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.BufferExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.NewParams, ((Flowable) RewriteWriteLocationCall(env, globals)))))
.forceAllSolutions();

// Builds a Seq of five forms in a fixed order: log the buffer parameter, emit a rem of BufferExp,
// log the location parameter, emit a rem of WriteLocationExp, and finally apply
// ChangeCallEventParams to Exp and NewParams. The lookups run only after NewParams is defined, so
// they see the values the builder assigned.
return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.RowBufferName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BufferExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.WriteLocationName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.WriteLocationExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil))))),null, globals);}
    
    /// <summary>
    /// Tries the WriteLocation call pattern on the first solution of Exp. When it matches, it
    /// builds the replacement parameter expression. When it does not, it returns Compound.nil,
    /// which then becomes NewParams.
    /// </summary>
    public  Flowable RewriteWriteLocationCall( Environment env,Globals globals)
{
// getHead takes only the first solution of the Exp binding, so any further solutions are ignored.
Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
Flowable someres=null;
Frame iframe =  PairFrame.nil;
// An empty stream means no frame matched. Any other stream carries at least one frame of pattern
// bindings.
if(!((object)(someres = MatchWriteLocationCall(head, iframe, env,globals))==(object)KStream.theEmptyStream))
{
// Only the first matching frame is used. Adjoining it makes FunctionRef, Buffer and Location
// visible to BuildWriteLocationCall.
env = env.adjoin((Frame)(object) someres.getHead());
return BuildWriteLocationCall(env, globals);}
else
{
someres=PairFrame.nil;
return(((Flowable)(Compound.nil)));}
}

    /// <summary>
    /// Copies the matched Buffer and Location operands into the placeholder variables that the
    /// rule's Seq emits as rem forms. It then returns New applied to two things: Constructor
    /// applied to the cell-value event-args type name, and Param applied to (0 0).
    /// </summary>
    public  Flowable BuildWriteLocationCall( Environment env,Globals globals)
{
// These are assignments through setVariable, so they update the bindings that
// ApplyWriteLocationRule defined in an enclosing environment.
env.setVariable(SymbolTable2.BufferExp, env.lookupVariable(SymbolTable2.Buffer) ).forceAllSolutions();
env.setVariable(SymbolTable2.WriteLocationExp, env.lookupVariable(SymbolTable2.Location) ).forceAllSolutions();
Flowable apply_eval = env.lookupVariable(SymbolTable2.NewKeyword);
Flowable lookupVariable_eval4 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
Compound inner_eval2;
// The one-element argument list for Constructor is built once and stored in
// CachedCompounds.EventCompoundSlot37. BuildApproxPositionCall and BuildReadPriorCall read and
// fill the same slot, so all three reuse one instance.
if((object) CachedCompounds.EventCompoundSlot37 != null){inner_eval2=CachedCompounds.EventCompoundSlot37;}else{
inner_eval2=new Compound((Sexp) CachedCompounds.CellValueEventArgsTypeName,(Compound)Compound.nil);
CachedCompounds.EventCompoundSlot37=inner_eval2;}
Flowable fl3= lookupVariable_eval4.apply(inner_eval2,null, globals);
Flowable apply_eval6 = env.lookupVariable(SymbolTable2.ParamKeyword);
Compound inner_eval11;
if((object) CachedCompounds.EventCompoundSlot27 != null){inner_eval11=CachedCompounds.EventCompoundSlot27;}else{
// The two-element list of ZeroValue atoms for Param is cached in EventCompoundSlot27, which the
// ApproxPosition and ReadPrior builders also share.
inner_eval11=new Compound((Sexp) CachedCompounds.ZeroValue,new Compound((Sexp) CachedCompounds.ZeroValue,(Compound)Compound.nil));
CachedCompounds.EventCompoundSlot27=inner_eval11;}
// Arguments are assembled with crossCons onto Compound.nil. The final list is (constructor-result
// param-result), passed to New.
return apply_eval.apply(fl3.crossCons(apply_eval6.apply(inner_eval11,null, globals).crossCons((Flowable) Compound.nil)),null, globals);}
    
    /// <summary>
    /// WfeHelper.wfeCheckExpression filters the candidate first. A null result means no match,
    /// which is reported as the empty stream. Otherwise the checked expression is treated as a
    /// Compound and matched part by part.
    /// </summary>
    public  Flowable MatchWriteLocationCall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if((!((object)(exp=WfeHelper.wfeCheckExpression(exp))== null))){
return MatchWriteLocationCallParts((Compound)(object)exp, cframe, env, globals);}
else
{
return(KStream.theEmptyStream);}}
    
    /// <summary>
    /// Matches the first element against the call or funcall head and the remaining elements
    /// against the operand list. An empty compound cannot match.
    /// </summary>
    public  Flowable MatchWriteLocationCallParts( Compound exp, Frame cframe, Environment env,Globals globals)
{
Flowable fb =null;
if((object)exp==(object)Compound.nil)
{
fb = KStream.theEmptyStream;}
else
{
// Each frame produced by the head match becomes the input frame for the operand match that
// follows.
var interleaveArg3= MatchWriteLocationHead(exp.car, cframe, env, globals);
var captureVariable5 = this;
// Label 7 in call() runs BindWriteLocationParams with state {rest, env, globals}. The frame from
// the head match is passed to it as arg. flatmap merges the streams produced for every head frame.
var interleaveArg4 = new GenericInternalFunction(captureVariable5,7, new object[]{exp.cdr,env,globals});
return ((Flowable)(interleaveArg3)).flatmap((InternalFunction) interleaveArg4);}
return  fb;
}
    
    /// <summary>
    /// Requires exactly three operands after the head. It binds them in order to FunctionRef,
    /// Buffer and Location on top of the incoming frame, and returns that frame. Any other length
    /// gives the empty stream.
    /// </summary>
    public  Flowable BindWriteLocationParams( Compound exp, Frame cframe, Environment env,Globals globals)
{
// Example: for (call f buf loc), the rest is (f buf loc). Its length is 3, so f becomes
// FunctionRef, buf becomes Buffer and loc becomes Location.
if(exp.Length() == 3)
{
cframe=cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Buffer, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Location, (Flowable) exp.car ));
exp=exp.cdr;
return cframe;}
else
{
return KStream.theEmptyStream;}
}
    
    /// <summary>
    /// A head matches if it is the Call keyword or the Funcall keyword. The keyword test runs at
    /// once. The funcall test is wrapped in a promise, and interleave only forces it when the
    /// stream is consumed past the first result.
    /// </summary>
    public  Flowable MatchWriteLocationHead( Sexp exp, Frame cframe, Environment env,Globals globals)
{
Frame parent=cframe;
Flowable interleaveArg9 =null;
interleaveArg9=MatchWriteLocationCallKeyword(exp, cframe, env, globals);
var interleaveArg18 = interleaveArg9;
var captureVariable19 = this;
// Label 6 in call() runs MatchWriteLocationFuncall with state {exp, parent, env, globals}. The
// original frame is captured as parent, so the funcall alternative starts from the same bindings.
var interleaveArg20= new GenericPromise(captureVariable19,6, new object[]{exp,parent,env,globals});
return ((Flowable)(interleaveArg18)).interleave((Forzable)interleaveArg20);
}
    
    /// <summary>
    /// Succeeds when the expression equals the Funcall keyword, or when it is a typed expression
    /// whose inner expression equals that keyword. Success returns the incoming frame unchanged.
    /// Failure returns the empty stream.
    /// </summary>
    public  Flowable MatchWriteLocationFuncall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
// Both alternatives must fail before the match is rejected. A typed wrapper around the keyword
// counts the same as the bare keyword.
if(!exp.equalp((Sexp)(SymbolTable2.FuncallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.FuncallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// Same test as the funcall matcher, but against the Call keyword. It gives the first branch
    /// that MatchWriteLocationHead interleaves.
    /// </summary>
    public  Flowable MatchWriteLocationCallKeyword( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.CallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.CallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// The one-argument guard for the ApproxPosition rule. Only a single-element list yields a
    /// frame binding Exp.
    /// </summary>
    public  Flowable MatchApproxPositionArgs( Compound exp, Environment env,Globals globals)
{
Flowable fb =null;
Frame bindings0 =  PairFrame.nil;
if(((object)exp==(object)Compound.nil)||(!((object)exp.cdr==(object)Compound.nil)))
{
fb = KStream.theEmptyStream;}
else
{
bindings0=bindings0.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car ));
return bindings0;}
return  fb;
}
    
    /// <summary>
    /// Defines four placeholders, for buffer, start location, offset and approximate position,
    /// before running the rewrite. BuildApproxPositionCall assigns them only when the five-operand
    /// pattern matches.
    /// </summary>
    public  Flowable ApplyApproxPositionRule( Environment env,Globals globals)
{
((Sexp) (env.defineVariable(SymbolTable2.BufferExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.StartLocationExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.OffsetExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.ApproxPositionExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.NewParams, ((Flowable) RewriteApproxPositionCall(env, globals)))))
.forceAllSolutions();

// The emitted sequence has nine forms: a log entry and a rem form for each of the four
// placeholders, in the order buffer, start location, offset, approximate position, then
// ChangeCallEventParams on Exp with NewParams.
return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.RowBufferName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BufferExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.StartLocationName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.StartLocationExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.OffsetName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.OffsetExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.ApproximatePositionName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.ApproxPositionExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil))))))))),null, globals);}
    
    /// <summary>
    /// Same control flow as RewriteWriteLocationCall. The only differences are the ApproxPosition
    /// matcher and builder, so a failed match still returns Compound.nil.
    /// </summary>
    public  Flowable RewriteApproxPositionCall( Environment env,Globals globals)
{
Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
Flowable someres=null;
Frame iframe =  PairFrame.nil;
if(!((object)(someres = MatchApproxPositionCall(head, iframe, env,globals))==(object)KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) someres.getHead());
return BuildApproxPositionCall(env, globals);}
else
{
someres=PairFrame.nil;
return(((Flowable)(Compound.nil)));}
}

    /// <summary>
    /// Copies the four matched operands into their placeholders. It then builds the same
    /// New(Constructor(cell-value type), Param(0 0)) expression as the WriteLocation builder, using
    /// the shared slots 37 and 27.
    /// </summary>
    public  Flowable BuildApproxPositionCall( Environment env,Globals globals)
{
env.setVariable(SymbolTable2.BufferExp, env.lookupVariable(SymbolTable2.Buffer) ).forceAllSolutions();
env.setVariable(SymbolTable2.StartLocationExp, env.lookupVariable(SymbolTable2.StartLocation) ).forceAllSolutions();
env.setVariable(SymbolTable2.OffsetExp, env.lookupVariable(SymbolTable2.Offset) ).forceAllSolutions();
// ApproxPosition is the fifth bound operand. FunctionRef is bound by the matcher but never read
// here.
env.setVariable(SymbolTable2.ApproxPositionExp, env.lookupVariable(SymbolTable2.ApproxPosition) ).forceAllSolutions();
Flowable apply_eval19 = env.lookupVariable(SymbolTable2.NewKeyword);
Flowable lookupVariable_eval25 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
Compound inner_eval24;
// Same lazy fill of EventCompoundSlot37 as in the other cell-value builders, so whichever builder
// runs first creates the shared list.
if((object) CachedCompounds.EventCompoundSlot37 != null){inner_eval24=CachedCompounds.EventCompoundSlot37;}else{
inner_eval24=new Compound((Sexp) CachedCompounds.CellValueEventArgsTypeName,(Compound)Compound.nil);
CachedCompounds.EventCompoundSlot37=inner_eval24;}
Flowable fl23= lookupVariable_eval25.apply(inner_eval24,null, globals);
Flowable apply_eval27 = env.lookupVariable(SymbolTable2.ParamKeyword);
Compound inner_eval32;
if((object) CachedCompounds.EventCompoundSlot27 != null){inner_eval32=CachedCompounds.EventCompoundSlot27;}else{
inner_eval32=new Compound((Sexp) CachedCompounds.ZeroValue,new Compound((Sexp) CachedCompounds.ZeroValue,(Compound)Compound.nil));
CachedCompounds.EventCompoundSlot27=inner_eval32;}
return apply_eval19.apply(fl23.crossCons(apply_eval27.apply(inner_eval32,null, globals).crossCons((Flowable) Compound.nil)),null, globals);}
    
    /// <summary>
    /// Entry point of the ApproxPosition pattern. The checked expression must be non-null before
    /// any of its parts are examined.
    /// </summary>
    public  Flowable MatchApproxPositionCall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if((!((object)(exp=WfeHelper.wfeCheckExpression(exp))== null))){
return MatchApproxPositionCallParts((Compound)(object)exp, cframe, env, globals);}
else
{
return(KStream.theEmptyStream);}}
    
    /// <summary>
    /// Splits the call into head and operands. An empty compound produces the empty stream.
    /// </summary>
    public  Flowable MatchApproxPositionCallParts( Compound exp, Frame cframe, Environment env,Globals globals)
{
Flowable fb =null;
if((object)exp==(object)Compound.nil)
{
fb = KStream.theEmptyStream;}
else
{
var interleaveArg9= MatchApproxPositionHead(exp.car, cframe, env, globals);
var captureVariable11 = this;
// Label 5 in call() continues into BindApproxPositionParams with the operand list, for each frame
// the head match produced.
var interleaveArg10 = new GenericInternalFunction(captureVariable11,5, new object[]{exp.cdr,env,globals});
return ((Flowable)(interleaveArg9)).flatmap((InternalFunction) interleaveArg10);}
return  fb;
}
    
    /// <summary>
    /// Requires exactly five operands: FunctionRef, Buffer, StartLocation, Offset and
    /// ApproxPosition, bound in that order. Any other length gives the empty stream.
    /// </summary>
    public  Flowable BindApproxPositionParams( Compound exp, Frame cframe, Environment env,Globals globals)
{
// Example: (call f b s o p) leaves five operands and matches. Dropping any operand makes the
// length 4 and the match fails.
if(exp.Length() == 5)
{
cframe=cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Buffer, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.StartLocation, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Offset, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.ApproxPosition, (Flowable) exp.car ));
exp=exp.cdr;
return cframe;}
else
{
return KStream.theEmptyStream;}
}
    
    /// <summary>
    /// Interleaves the immediate Call keyword test with a deferred Funcall test, the same way as
    /// the WriteLocation head matcher.
    /// </summary>
    public  Flowable MatchApproxPositionHead( Sexp exp, Frame cframe, Environment env,Globals globals)
{
Frame parent=cframe;
Flowable interleaveArg15 =null;
interleaveArg15=MatchApproxPositionCallKeyword(exp, cframe, env, globals);
var interleaveArg24 = interleaveArg15;
var captureVariable25 = this;
// Label 4 in call() resumes with MatchApproxPositionFuncall, using the captured expression and
// parent frame.
var interleaveArg26= new GenericPromise(captureVariable25,4, new object[]{exp,parent,env,globals});
return ((Flowable)(interleaveArg24)).interleave((Forzable)interleaveArg26);
}
    
    /// <summary>
    /// Funcall alternative for the ApproxPosition head. It returns the incoming frame on a match,
    /// or on a typed expression wrapping the keyword.
    /// </summary>
    public  Flowable MatchApproxPositionFuncall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.FuncallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.FuncallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// Call-keyword alternative for the ApproxPosition head. It is the eager branch of the
    /// interleave.
    /// </summary>
    public  Flowable MatchApproxPositionCallKeyword( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.CallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.CallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// One-argument guard for the ReadPrior rule. Exp is bound to the sole argument.
    /// </summary>
    public  Flowable MatchReadPriorArgs( Compound exp, Environment env,Globals globals)
{
Flowable fb =null;
Frame bindings0 =  PairFrame.nil;
if(((object)exp==(object)Compound.nil)||(!((object)exp.cdr==(object)Compound.nil)))
{
fb = KStream.theEmptyStream;}
else
{
bindings0=bindings0.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car ));
return bindings0;}
return  fb;
}
    
    /// <summary>
    /// Defines the start location, buffer and read-prior placeholders before rewriting. They are
    /// defined in a different order here, but the order the rem forms are emitted in is fixed
    /// separately by the Seq below.
    /// </summary>
    public  Flowable ApplyReadPriorRule( Environment env,Globals globals)
{
((Sexp) (env.defineVariable(SymbolTable2.StartLocationExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.BufferExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.ReadPriorExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.NewParams, ((Flowable) RewriteReadPriorCall(env, globals)))))
.forceAllSolutions();

// Seven forms: a log and rem for the buffer, then the start location, then the read-prior operand,
// ending with ChangeCallEventParams.
return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.RowBufferName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BufferExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.StartLocationName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.StartLocationExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.ReadPriorName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.ReadPriorExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil))))))),null, globals);}
    
    /// <summary>
    /// Same matching and fallback as the other rewrite methods, applied to the four-operand
    /// ReadPrior pattern.
    /// </summary>
    public  Flowable RewriteReadPriorCall( Environment env,Globals globals)
{
Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
Flowable someres=null;
Frame iframe =  PairFrame.nil;
if(!((object)(someres = MatchReadPriorCall(head, iframe, env,globals))==(object)KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) someres.getHead());
return BuildReadPriorCall(env, globals);}
else
{
someres=PairFrame.nil;
return(((Flowable)(Compound.nil)));}
}

    /// <summary>
    /// Assigns StartLocation, Buffer and ReadPrior to their placeholders. It then returns the
    /// shared New(Constructor(cell-value type), Param(0 0)) expression.
    /// </summary>
    public  Flowable BuildReadPriorCall( Environment env,Globals globals)
{
env.setVariable(SymbolTable2.StartLocationExp, env.lookupVariable(SymbolTable2.StartLocation) ).forceAllSolutions();
env.setVariable(SymbolTable2.BufferExp, env.lookupVariable(SymbolTable2.Buffer) ).forceAllSolutions();
env.setVariable(SymbolTable2.ReadPriorExp, env.lookupVariable(SymbolTable2.ReadPrior) ).forceAllSolutions();
Flowable apply_eval29 = env.lookupVariable(SymbolTable2.NewKeyword);
Flowable lookupVariable_eval35 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
Compound inner_eval34;
if((object) CachedCompounds.EventCompoundSlot37 != null){inner_eval34=CachedCompounds.EventCompoundSlot37;}else{
inner_eval34=new Compound((Sexp) CachedCompounds.CellValueEventArgsTypeName,(Compound)Compound.nil);
CachedCompounds.EventCompoundSlot37=inner_eval34;}
Flowable fl33= lookupVariable_eval35.apply(inner_eval34,null, globals);
Flowable apply_eval37 = env.lookupVariable(SymbolTable2.ParamKeyword);
Compound inner_eval39;
if((object) CachedCompounds.EventCompoundSlot27 != null){inner_eval39=CachedCompounds.EventCompoundSlot27;}else{
inner_eval39=new Compound((Sexp) CachedCompounds.ZeroValue,new Compound((Sexp) CachedCompounds.ZeroValue,(Compound)Compound.nil));
CachedCompounds.EventCompoundSlot27=inner_eval39;}
return apply_eval29.apply(fl33.crossCons(apply_eval37.apply(inner_eval39,null, globals).crossCons((Flowable) Compound.nil)),null, globals);}
    
    /// <summary>
    /// Entry point of the ReadPrior pattern. Expressions rejected by wfeCheckExpression give the
    /// empty stream.
    /// </summary>
    public  Flowable MatchReadPriorCall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if((!((object)(exp=WfeHelper.wfeCheckExpression(exp))== null))){
return MatchReadPriorCallParts((Compound)(object)exp, cframe, env, globals);}
else
{
return(KStream.theEmptyStream);}}
    
    /// <summary>
    /// Head and operand split for ReadPrior. An empty compound cannot match.
    /// </summary>
    public  Flowable MatchReadPriorCallParts( Compound exp, Frame cframe, Environment env,Globals globals)
{
Flowable fb =null;
if((object)exp==(object)Compound.nil)
{
fb = KStream.theEmptyStream;}
else
{
var interleaveArg12= MatchReadPriorHead(exp.car, cframe, env, globals);
var captureVariable14 = this;
// Label 3 in call() runs BindReadPriorParams on the operand list for each head frame.
var interleaveArg13 = new GenericInternalFunction(captureVariable14,3, new object[]{exp.cdr,env,globals});
return ((Flowable)(interleaveArg12)).flatmap((InternalFunction) interleaveArg13);}
return  fb;
}
    
    /// <summary>
    /// Requires exactly four operands, bound as FunctionRef, Buffer, StartLocation and ReadPrior.
    /// Other lengths give the empty stream.
    /// </summary>
    public  Flowable BindReadPriorParams( Compound exp, Frame cframe, Environment env,Globals globals)
{
// Example: (call f b s r) has four operands after the head. (call f b s) has three and does not
// match.
if(exp.Length() == 4)
{
cframe=cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Buffer, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.StartLocation, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.ReadPrior, (Flowable) exp.car ));
exp=exp.cdr;
return cframe;}
else
{
return KStream.theEmptyStream;}
}
    
    /// <summary>
    /// Eager Call keyword test interleaved with a deferred Funcall test for the ReadPrior head.
    /// </summary>
    public  Flowable MatchReadPriorHead( Sexp exp, Frame cframe, Environment env,Globals globals)
{
Frame parent=cframe;
Flowable interleaveArg21 =null;
interleaveArg21=MatchReadPriorCallKeyword(exp, cframe, env, globals);
var interleaveArg30 = interleaveArg21;
var captureVariable31 = this;
// Label 2 in call() evaluates MatchReadPriorFuncall when the promise is forced.
var interleaveArg32= new GenericPromise(captureVariable31,2, new object[]{exp,parent,env,globals});
return ((Flowable)(interleaveArg30)).interleave((Forzable)interleaveArg32);
}
    
    /// <summary>
    /// Funcall alternative for the ReadPrior head. On success it returns the given frame unchanged.
    /// </summary>
    public  Flowable MatchReadPriorFuncall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.FuncallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.FuncallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// Call-keyword alternative for the ReadPrior head.
    /// </summary>
    public  Flowable MatchReadPriorCallKeyword( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.CallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.CallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// One-argument guard for the Bookmark rule. It produces a frame binding Exp.
    /// </summary>
    public  Flowable MatchBookmarkArgs( Compound exp, Environment env,Globals globals)
{
Flowable fb =null;
Frame bindings0 =  PairFrame.nil;
if(((object)exp==(object)Compound.nil)||(!((object)exp.cdr==(object)Compound.nil)))
{
fb = KStream.theEmptyStream;}
else
{
bindings0=bindings0.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car ));
return bindings0;}
return  fb;
}
    
    /// <summary>
    /// Uses only one placeholder, for the bookmark operand, before running RewriteBookmarkCall.
    /// </summary>
    public  Flowable ApplyBookmarkRule( Environment env,Globals globals)
{
((Sexp) (env.defineVariable(SymbolTable2.BookmarkExp, ((Flowable) env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil,null, globals)))))
.forceAllSolutions();
((Sexp) (env.defineVariable(SymbolTable2.NewParams, ((Flowable) RewriteBookmarkCall(env, globals)))))
.forceAllSolutions();

// Three forms: log the bookmark parameter, emit a rem of BookmarkExp, then apply
// ChangeCallEventParams to Exp and NewParams.
return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
 env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp)CachedCompounds.EventName).crossCons(((Sexp)CachedCompounds.BookmarkName).crossCons((Flowable) Compound.nil))),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BookmarkExp).crossCons((Flowable) Compound.nil),null, globals).crossCons(
 env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil))),null, globals);}
    
    /// <summary>
    /// Matches the two-operand Bookmark pattern on the first solution of Exp. It falls back to
    /// Compound.nil when nothing matches.
    /// </summary>
    public  Flowable RewriteBookmarkCall( Environment env,Globals globals)
{
Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
Flowable someres=null;
Frame iframe =  PairFrame.nil;
if(!((object)(someres = MatchBookmarkCall(head, iframe, env,globals))==(object)KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) someres.getHead());
return BuildBookmarkCall(env, globals);}
else
{
someres=PairFrame.nil;
return(((Flowable)(Compound.nil)));}
}

    /// <summary>
    /// Unlike the other builders, the Param argument here is computed from Exp. Constructor gets
    /// the rows-removed event-args type name. Param gets ValInArray applied to a Dot of the object
    /// name and Rows, with ZeroValue as the index.
    /// </summary>
    public  Flowable BuildBookmarkCall( Environment env,Globals globals)
{
// Only the Bookmark operand is carried over. FunctionRef is matched but never read.
env.setVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.Bookmark) ).forceAllSolutions();
Flowable apply_eval38 = env.lookupVariable(SymbolTable2.NewKeyword);
Flowable lookupVariable_eval44 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
Compound inner_eval43;
// EventCompoundSlot17 caches the rows-removed type-name list. No other builder in this class uses
// it.
if((object) CachedCompounds.EventCompoundSlot17 != null){inner_eval43=CachedCompounds.EventCompoundSlot17;}else{
inner_eval43=new Compound((Sexp) CachedCompounds.RowsRemovedEventArgsTypeName,(Compound)Compound.nil);
CachedCompounds.EventCompoundSlot17=inner_eval43;}
Flowable fl42= lookupVariable_eval44.apply(inner_eval43,null, globals);
Flowable apply_eval46 = env.lookupVariable(SymbolTable2.ParamKeyword);
Flowable apply_eval47 = env.lookupVariable(SymbolTable2.ValInArrayKeyword);
Flowable apply_eval48 = env.lookupVariable(SymbolTable2.DotKeyword);
// RubyCallGetObjectName receives the whole Exp. Its result is wrapped by the Id keyword and
// becomes the left side of the Dot.
Flowable apply_eval49 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RubyCallGetObjectName).apply(env.lookupVariable(SymbolTable2.Exp).crossCons((Flowable) Compound.nil),null, globals).crossCons((Flowable) Compound.nil),null, globals);
Flowable apply_eval50 = env.lookupVariable(SymbolTable2.IdKeyword);
Compound inner_eval55;
// EventCompoundSlot33 caches the one-element (RowsName) list that Id is applied to.
if((object) CachedCompounds.EventCompoundSlot33 != null){inner_eval55=CachedCompounds.EventCompoundSlot33;}else{
inner_eval55=new Compound((Sexp) CachedCompounds.RowsName,(Compound)Compound.nil);
CachedCompounds.EventCompoundSlot33=inner_eval55;}
// Nesting from the inside out: Dot(objId, Id(Rows)), then ValInArray(that, 0), then Param(that),
// and finally New(constructor-result, param-result).
return apply_eval38.apply(fl42.crossCons(apply_eval46.apply(apply_eval47.apply(apply_eval48.apply(apply_eval49.crossCons(apply_eval50.apply(inner_eval55,null, globals).crossCons((Flowable) Compound.nil)),null, globals).crossCons(((Sexp) CachedCompounds.ZeroValue).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil),null, globals).crossCons((Flowable) Compound.nil)),null, globals);}
    
    /// <summary>
    /// Entry point of the Bookmark pattern, guarded by wfeCheckExpression.
    /// </summary>
    public  Flowable MatchBookmarkCall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if((!((object)(exp=WfeHelper.wfeCheckExpression(exp))== null))){
return MatchBookmarkCallParts((Compound)(object)exp, cframe, env, globals);}
else
{
return(KStream.theEmptyStream);}}
    
    /// <summary>
    /// Head and operand split for Bookmark. An empty compound gives the empty stream.
    /// </summary>
    public  Flowable MatchBookmarkCallParts( Compound exp, Frame cframe, Environment env,Globals globals)
{
Flowable fb =null;
if((object)exp==(object)Compound.nil)
{
fb = KStream.theEmptyStream;}
else
{
var interleaveArg15= MatchBookmarkHead(exp.car, cframe, env, globals);
var captureVariable17 = this;
// Label 1 in call() continues into BindBookmarkParams for each head frame.
var interleaveArg16 = new GenericInternalFunction(captureVariable17,1, new object[]{exp.cdr,env,globals});
return ((Flowable)(interleaveArg15)).flatmap((InternalFunction) interleaveArg16);}
return  fb;
}
    
    /// <summary>
    /// Requires exactly two operands, bound as FunctionRef and Bookmark. Any other length gives the
    /// empty stream.
    /// </summary>
    public  Flowable BindBookmarkParams( Compound exp, Frame cframe, Environment env,Globals globals)
{
// Example: (call f bm) leaves (f bm), which has length 2 and matches.
if(exp.Length() == 2)
{
cframe=cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolTable2.Bookmark, (Flowable) exp.car ));
exp=exp.cdr;
return cframe;}
else
{
return KStream.theEmptyStream;}
}
    
    /// <summary>
    /// Same interleave of an immediate Call keyword test and a deferred Funcall test. The result
    /// passes through t15 before it is returned.
    /// </summary>
    public  Flowable MatchBookmarkHead( Sexp exp, Frame cframe, Environment env,Globals globals)
{
Flowable t15 =null;
Frame parent=cframe;
Flowable interleaveArg18 =null;
interleaveArg18=MatchBookmarkCallKeyword(exp, cframe, env, globals);
var interleaveArg36 = interleaveArg18;
var captureVariable37 = this;
// Label 0 in call() evaluates MatchBookmarkFuncall with the captured expression and parent frame.
var interleaveArg38= new GenericPromise(captureVariable37,0, new object[]{exp,parent,env,globals});
t15= (Flowable)((Flowable)interleaveArg36).interleave((Forzable)interleaveArg38);
return  t15;
}
    
    /// <summary>
    /// Funcall alternative for the Bookmark head.
    /// </summary>
    public  Flowable MatchBookmarkFuncall( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.FuncallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.FuncallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}
    
    /// <summary>
    /// Call-keyword alternative for the Bookmark head.
    /// </summary>
    public  Flowable MatchBookmarkCallKeyword( Sexp exp, Frame cframe, Environment env,Globals globals)
{
if(!exp.equalp((Sexp)(SymbolTable2.CallKeyword))&&
(!((exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)(SymbolTable2.CallKeyword))))))
{
return KStream.theEmptyStream;}
else return (Flowable) cframe;
}

    /// <summary>
    /// Resumes the deferred steps created by the matchers. The label must match the number passed
    /// to GenericPromise or GenericInternalFunction, and state must have the layout that step
    /// packed. An unknown label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result =null;
// Odd labels are flatmap steps with state {rest, env, globals}, whose frame arrives as arg. Even
// labels are promises with state {exp, parent, env, globals}, which ignore arg.
switch(label)
{
case 7:
result = BindWriteLocationParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 6:
result = MatchWriteLocationFuncall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 5:
result = BindApproxPositionParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
result = MatchApproxPositionFuncall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 3:
result = BindReadPriorParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 2:
result = MatchReadPriorFuncall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 1:
result = BindBookmarkParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
result = MatchBookmarkFuncall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
}
return result;
}

    /// <summary>
    /// Runs the rule chosen by closureid. First it matches args into an Exp frame, then it
    /// evaluates the rule in this closure's environment extended by that frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result =null;
Flowable bindings =null;
// bindings stays null for an unlisted closureid, so neither the rule nor the fallback below runs,
// and the result is null.
switch(closureid)
{
case 3:
bindings = MatchWriteLocationArgs(args, env, globals);
if(!((object)bindings==(object)KStream.theEmptyStream))
{
// The rule runs in a child environment, so its defineVariable calls stay local to this
// application.
result = ApplyWriteLocationRule(env.adjoin((Frame)(object)bindings.getHead()), globals);}
break;
case 2:
bindings = MatchApproxPositionArgs(args, env, globals);
if(!((object)bindings==(object)KStream.theEmptyStream))
{
result = ApplyApproxPositionRule(env.adjoin((Frame)(object)bindings.getHead()), globals);}
break;
case 1:
bindings = MatchReadPriorArgs(args, env, globals);
if(!((object)bindings==(object)KStream.theEmptyStream))
{
result = ApplyReadPriorRule(env.adjoin((Frame)(object)bindings.getHead()), globals);}
break;
case 0:
bindings = MatchBookmarkArgs(args, env, globals);
if(!((object)bindings==(object)KStream.theEmptyStream))
{
result = ApplyBookmarkRule(env.adjoin((Frame)(object)bindings.getHead()), globals);}
break;
}
// Fallback when the argument list was not exactly one element.
if((object)bindings==(object)KStream.theEmptyStream)
{
// Matching the CallX operator object by reference yields no solutions instead of an error.
if((object)exp==(object)SymbolTable2.CallXOperator)
{
result = KStream.theEmptyStream;}
else if((object)exp is SymbolAtom)
{
// A symbol passed as exp is returned unchanged as the result.
result = exp;}
else
{
// Any other exp, including null, is reported as outside the language.
throw new OutOfTheLanguageException(exp);}
}
return result;
}

    /// <summary>
    /// Creates a closure for the same rule bound to the given environment. The constructor does not
    /// use globals, so null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
{
return new RecordProcedure(closureid, env, null);
}
}
}
