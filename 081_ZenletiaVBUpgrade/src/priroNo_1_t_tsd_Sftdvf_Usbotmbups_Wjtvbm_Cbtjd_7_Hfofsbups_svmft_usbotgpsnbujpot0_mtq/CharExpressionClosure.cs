/*
 * Implements four rewrite rules in one closure type, with closureid choosing the rule. Each rule
 * matches an argument Compound against a fixed pattern, building binding frames, and on success
 * evaluates a result in the closure's environment extended by the matched frame. Matching runs in
 * continuation style: a matcher for one element returns a stream of frames, which is flatmapped
 * through GenericInternalFunction or deferred through GenericPromise; both call back into call
 * with a numeric label and a state array. So call is the resume point for every multi-step match
 * and for evaluation over several frames. Any failed step yields KStream.theEmptyStream, and apply
 * then returns the empty stream, echoes a symbol, or throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq 
{ 
	/// <summary>
	/// A closure atom holding no state of its own beyond the rule number in closureid and the
	/// environment passed to the base class.
	/// </summary>
	[System.Serializable] 
	public   class CharExpressionClosure : ClosureAtom
	{ 
		/// <summary>
		/// Resumes a suspended match or evaluation: label picks the continuation, and state holds
		/// the values captured when the GenericInternalFunction or GenericPromise was built, in the
		/// same order as that object[]. For example, label 10 is created in MatchSecondInverseArgs
		/// with { exp.cdr, env, globals }, so state[0] is the remaining argument list and arg is
		/// the frame produced by the first-argument matcher.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{ 
Flowable result = null; 
switch(label)
{ 
case  12:
// Labels 12, 11, 8 and 5 come from apply's flatmap over every matching frame: arg's head is one
// frame, adjoined to the closure's own env. The result is written to the static
// InternalFunction.addjoinresult field, shared by every instance, before being passed to the
// evaluator.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = EvaluateFallback(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case  11:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = EvaluateSecondInverse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case  10:
// Labels 10, 9, 7, 6, 4, 2 and 1 continue a match: arg is the frame built so far, and state[0] is
// the rest of the list still to be matched.
result = MatchSecondOuterParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  9:
result = MatchSecondInnerParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  8:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = EvaluateFirstInverse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case  7:
result = MatchFirstOuterParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  6:
result = MatchFirstInnerParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  5:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = EvaluateChar(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case  4:
result = MatchCharSecondArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  3:
// Label 3 comes from the GenericPromise in MatchCharOperand; it ignores arg and takes all four
// values from state, retrying the same operand as a minus form from the frame saved before the
// first alternative.
result = ResumeCharMinus((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case  2:
result = MatchCharSubtrahend((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  1:
result = MatchCharDotIdList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case  0:
// Label 0 is the per-value filter of FilterCsharpCase: a GenerateCsharp value other than FALSE
// yields the saved match stream in state[0], and FALSE drops it.
if(arg!=Globals.FALSE)
{ 
result = (Flowable)state[0];
}
else
{ 
return KStream.theEmptyStream ;} 
break;
}  
return result;
} 
		/// <summary>
		/// Rule numbers used by apply: 0 matches a char, 1 and 2 the two inverse pairs, 3 the
		/// fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public CharExpressionClosure(int cid, Environment env, Globals globals):base(env)
		{ 
closureid = cid;
} 
		/// <summary>
		/// When exp is not SymbolRegistry.CallXOperator, only the first matching frame is used and
		/// the rule is evaluated once. When it is, every frame is flatmapped through the rule's
		/// continuation label, so all solutions are produced lazily.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
Flowable result = null; 
Flowable tmpresult = null; 
switch(closureid)
{ 
case  3:
// MatchFallbackArgs binds the whole argument list without testing it, so rule 3 matches whatever
// args holds.
tmpresult = MatchFallbackArgs(args,env, globals);
if(tmpresult != KStream.theEmptyStream)
{ 
if(exp != SymbolRegistry.CallXOperator)
{ 
result = EvaluateFallback(env.adjoin((Frame)tmpresult.getHead()), globals) ;
}
else
{ 
result = tmpresult.flatmap(new GenericInternalFunction(this, 12, new object[] { globals })) ;
}} 
break;
case  2:
tmpresult = MatchSecondInverseArgs(args,env, globals);
if(tmpresult != KStream.theEmptyStream)
{ 
if(exp != SymbolRegistry.CallXOperator)
{ 
result = EvaluateSecondInverse(env.adjoin((Frame)tmpresult.getHead()), globals) ;
}
else
{ 
result = tmpresult.flatmap(new GenericInternalFunction(this, 11, new object[] { globals })) ;
}} 
break;
case  1:
tmpresult = MatchFirstInverseArgs(args,env, globals);
if(tmpresult != KStream.theEmptyStream)
{ 
if(exp != SymbolRegistry.CallXOperator)
{ 
result = EvaluateFirstInverse(env.adjoin((Frame)tmpresult.getHead()), globals) ;
}
else
{ 
result = tmpresult.flatmap(new GenericInternalFunction(this, 8, new object[] { globals })) ;
}} 
break;
case  0:
tmpresult = MatchCharArgs(args,env, globals);
if(tmpresult != KStream.theEmptyStream)
{ 
if(exp != SymbolRegistry.CallXOperator)
{ 
result = EvaluateChar(env.adjoin((Frame)tmpresult.getHead()), globals) ;
}
else
{ 
result = tmpresult.flatmap(new GenericInternalFunction(this, 5, new object[] { globals })) ;
}} 
break;
} 
// On no match inside a CallXOperator call, the result is an empty stream so callers can try other
// rules. Otherwise a symbol exp is returned unchanged, and any other exp is rejected with
// OutOfTheLanguageException.
if(tmpresult == KStream.theEmptyStream)
{ 
if(exp == SymbolRegistry.CallXOperator)
{ 
result = KStream.theEmptyStream ;} 
else
{ 
if(exp is SymbolAtom)
{ 
result = exp;
} 
else
{ 
throw new OutOfTheLanguageException (exp);} 
}} 
return result ;
} 
		public override  ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{ 
// The copy keeps the same rule number but uses the given environment.
return new CharExpressionClosure(closureid, env, null);
} 
public Flowable MatchFallbackArgs(Compound exp, Environment env, Globals globals)
{ 
// Every rule's matching starts from the empty PairFrame, with no bindings.
var cframe = PairFrame.nil;
return      BindFallbackSegment(exp,exp,cframe,env,  globals )            ;
} 
public Flowable BindFallbackSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{ 
// Binds SymbolRegistry.Anything to a SegmentAtom over the whole argument list with an empty tail;
// iseg is not read.
return cframe = cframe.addBinding(new Binding(SymbolRegistry.Anything, new SegmentAtom(exp, (Compound)Compound.nil))) ;} 
public Flowable EvaluateFallback(Environment env, Globals globals)
{ 
// The fallback rule's value is FALSE regardless of the bindings.
return Globals.FALSE;
} 
public Flowable MatchSecondInverseArgs(Compound exp, Environment env, Globals globals)
{ 
// Rule 2 expects an IdMarker form naming SecondInverseName, followed by exactly one ParamMarker
// form. That form wraps a CallMarker form whose arguments are an IdMarker form naming
// FirstInverseName and one ParamMarker form with a single value X; X is bound to Param.
var cframe = PairFrame.nil;
if(exp != Compound.nil)
{ 
// The first argument is checked here, and the rest of the list goes to label 10 for
// MatchSecondOuterParamList.
return MatchSecondOuterId(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondOuterParamList(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
// Requires exactly one remaining element: a two-element list has a non-nil cdr and fails.
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchSecondOuterParam(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchSecondOuterParam(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
// wfeFunctorCheckExpression returns null when the functor is not the given marker. On success the
// result is cast to Compound, and its cdr is the marker's argument list.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.ParamMarker                 )) != null)
{ 
return MatchSecondOuterParamArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondOuterParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchSecondCall(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchSecondCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.CallMarker                 )) != null)
{ 
return MatchSecondCallArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil)
{ 
// The called function's id is matched first; label 9 then matches the rest of the call's
// arguments.
return MatchSecondInnerId(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondInnerParamList(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchSecondInnerParam(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchSecondInnerParam(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.ParamMarker                 )) != null)
{ 
return BindSecondInnerParamValue(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable BindSecondInnerParamValue(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
// Binds Param to the single value inside the inner ParamMarker form; this is the value rule 2
// returns.
cframe = cframe.addBinding(new Binding(SymbolRegistry.Param, exp.car));
      return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchSecondInnerId(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.IdMarker                 )) != null)
{ 
return MatchSecondInnerIdName(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondInnerIdName(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
// The inner id of rule 2 must be FirstInverseName, the opposite of the outer id checked in
// MatchSecondOuterIdName.
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.FirstInverseName))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchSecondOuterId(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.IdMarker                 )) != null)
{ 
return MatchSecondOuterIdName(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchSecondOuterIdName(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.SecondInverseName))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable EvaluateSecondInverse(Environment env, Globals globals)
{ 
// Returns the Param binding taken from the adjoined frame, that is, the value wrapped by the inner
// call.
return  env.lookupVariable(SymbolRegistry.Param)  ;
} 
public Flowable MatchFirstInverseArgs(Compound exp, Environment env, Globals globals)
{ 
var cframe = PairFrame.nil;
if(exp != Compound.nil)
{ 
// Rule 1 mirrors rule 2 with the ids swapped: the outer id must be FirstInverseName and the inner
// one SecondInverseName. Labels 7 and 6 play the parts of labels 10 and 9.
return MatchFirstOuterId(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstOuterParamList(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchFirstOuterParam(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchFirstOuterParam(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.ParamMarker                 )) != null)
{ 
return MatchFirstOuterParamArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstOuterParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchFirstCall(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchFirstCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.CallMarker                 )) != null)
{ 
return MatchFirstCallArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil)
{ 
return MatchFirstInnerId(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstInnerParamList(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchFirstInnerParam(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchFirstInnerParam(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.ParamMarker                 )) != null)
{ 
return BindFirstInnerParamValue(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable BindFirstInnerParamValue(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
// Binds Param to the inner value, which EvaluateFirstInverse returns.
cframe = cframe.addBinding(new Binding(SymbolRegistry.Param, exp.car));
      return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchFirstInnerId(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.IdMarker                 )) != null)
{ 
return MatchFirstInnerIdName(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstInnerIdName(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
// The inner id for rule 1 is SecondInverseName.
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.SecondInverseName))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchFirstOuterId(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.IdMarker                 )) != null)
{ 
return MatchFirstOuterIdName(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchFirstOuterIdName(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.FirstInverseName))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable EvaluateFirstInverse(Environment env, Globals globals)
{ 
return  env.lookupVariable(SymbolRegistry.Param)  ;
} 
public Flowable MatchCharArgs(Compound exp, Environment env, Globals globals)
{ 
var cframe = PairFrame.nil;
if(exp != Compound.nil)
{ 
// Rule 0 expects two arguments: a one-character string bound to Char, then, through label 4, an
// operand that is either CharAlternative or a minus form.
return MatchCharString(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharSecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchCharOperand(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchCharOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
// returnFrame keeps the frame as it was before the first alternative, so the deferred minus match
// starts from the same bindings.
var returnFrame = cframe;
Flowable list = null;list = MatchCharAlternative(exp, cframe, env, globals);
// interleave merges the immediate CharAlternative result with the minus match, which
// GenericPromise supplies lazily through label 3.
return  list      .interleave(new GenericPromise(this, 3, new object[] { exp, returnFrame, env, globals }))      ;
} 
public Flowable ResumeCharMinus(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
return  MatchCharMinus(exp, cframe,env,globals);
} 
public Flowable MatchCharAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
// Exact structural comparison with CompoundCache.CharAlternative; success adds no bindings.
if(!exp.equalp(CompoundCache.CharAlternative))
{ 
return KStream.theEmptyStream ;} 
return cframe;} 
public Flowable MatchCharMinus(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
// The minus form is MinusMarker applied to a DotMarker form, followed by exactly CharSubtrahend,
// which label 2 checks.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.MinusMarker                 )) != null)
{ 
return MatchCharMinusArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharMinusArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil)
{ 
return MatchCharDot(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharSubtrahend(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.CharSubtrahend))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
/// <summary>
/// The DotMarker form's arguments are a one-character string equal to the Char already bound, then,
/// through label 1, a single IdMarker form naming CharMemberName.
/// </summary>
public Flowable MatchCharDot(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.DotMarker                 )) != null)
{ 
return MatchCharDotArgs(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil)
{ 
return MatchCharDotString(exp.car,cframe,env,  globals )      .flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }))      ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharDotIdList(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
return  MatchCharDotId(exp.car,cframe,env,  globals )        ;} 
return KStream.theEmptyStream ;} 
public Flowable MatchCharDotId(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,               SymbolRegistry.IdMarker                 )) != null)
{ 
return MatchCharDotIdName(((Compound)exp).cdr,cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharDotIdName(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(CompoundCache.CharMemberName))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchCharDotString(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp is StringAtom)
{ 
return MatchCharDotStringValue(((StringAtom)exp).toCharList(),cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable MatchCharDotStringValue(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
// Reads the Char bound by BindCharValue, so this works only because the first argument was matched
// before the second. With first argument "x", a dot string "x" matches and "y" does not.
if(exp != Compound.nil&&exp.cdr == Compound.nil&&cframe.getBinding(SymbolRegistry.Char).firstValue().equalp(exp.car))
{ 
return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable MatchCharString(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if(exp is StringAtom)
{ 
return BindCharValue(((StringAtom)exp).toCharList(),cframe,env,  globals )   ; 
}    
  
return  KStream.theEmptyStream ;
} 
public Flowable BindCharValue(Compound exp, Frame cframe, Environment env, Globals globals)
{ 
// The char list of a one-character string has one element, so "a" binds Char to that element; ""
// or "ab" yield the empty stream and rule 0 does not match.
if(exp != Compound.nil&&exp.cdr == Compound.nil)
{ 
cframe = cframe.addBinding(new Binding(SymbolRegistry.Char, exp.car));
      return cframe;} 
return KStream.theEmptyStream ;} 
public Flowable EvaluateChar(Environment env, Globals globals)
{ 
((Sexp)env.defineVariable(SymbolRegistry.ResChar, ComputeCharResult(env, globals))).forceAllSolutions();
// Builds the result by applying the CharConstantMarker variable to an argument list made from
// ResChar with crossCons, passing null as exp.
return     env.lookupVariable(SymbolRegistry.CharConstantMarker).apply( env.lookupVariable(SymbolRegistry.ResChar).crossCons(Compound.nil), null, globals) 
;
} 
public Flowable ComputeCharResult(Environment env, Globals globals)
{ 
// Applies the StringType variable to the bound Char and keeps only the first result.
var results1 =      env.lookupVariable(SymbolRegistry.StringType).apply( env.lookupVariable(SymbolRegistry.Char).crossCons(Compound.nil), null, globals) 
.getHead();
Flowable matchresult = null;var matchingframe = PairFrame.nil;
// If that result equals SpecialCharValue and GenerateCsharp allows it, the fixed CsharpCharResult
// is returned.
if((matchresult = FilterCsharpCase(MatchSpecialChar(results1,matchingframe, env, globals), env, globals)) != KStream.theEmptyStream) { 
return CompoundCache.CsharpCharResult; 
} 
// Otherwise the result is bound to CharC and returned through a lookup in the environment extended
// by that frame.
if((matchresult = BindCharC(results1,PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
env = env.adjoin((Frame)matchresult.getHead());
return     env.lookupVariable(SymbolRegistry.CharC) 
; 
} 
throw new OutOfTheLanguageException(CompoundCache.CharFailure);
} 
public Flowable BindCharC(Sexp expr, Frame cframe, Environment env, Globals globals)
{ 
cframe = cframe.addBinding(new Binding(SymbolRegistry.CharC, expr));
      return cframe;} 
/// <summary>
/// Keeps matchresult only where GenerateCsharp is not FALSE. A single value decides at once;
/// several values are checked one by one through label 0, so with two values, one of them FALSE,
/// matchresult appears once.
/// </summary>
public Flowable FilterCsharpCase(Flowable matchresult, Environment env, Globals globals)
{ 
if(matchresult == KStream.theEmptyStream )
{ 
return KStream.theEmptyStream ;} 
Flowable result = null;
// matchresult is cast straight to a Frame, since a successful matcher returns its frame as the
// stream itself.
result = EvaluateGenerateCsharp(env.adjoin((Frame)matchresult), globals)      ;
if(result == KStream.theEmptyStream )
{ 
result = KStream.theEmptyStream ;} 
else
{ 
 if(result.isSingletonStream()) {
if(result != Globals.FALSE)
{ 
result = matchresult;
}
else
{ 
result = KStream.theEmptyStream ;} 
} 
else {
result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
}} 
return result;
} 
/// <summary>
/// Reads the GenerateCsharp variable as it is; FilterCsharpCase treats FALSE as off.
/// </summary>
public Flowable EvaluateGenerateCsharp(Environment env, Globals globals)
{ 
return  env.lookupVariable(SymbolRegistry.GenerateCsharp)  ;
} 
/// <summary>
/// Exact comparison with SpecialCharValue; on success the given frame is returned unchanged.
/// </summary>
public Flowable MatchSpecialChar(Sexp exp, Frame cframe, Environment env, Globals globals)
{ 
if(!exp.equalp(CompoundCache.SpecialCharValue))
{ 
return KStream.theEmptyStream ;} 
return cframe;} 

	} 
} 
