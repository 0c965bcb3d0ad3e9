/*
 * Two runtime closures, each a ClosureAtom whose apply picks a behaviour by the closureid fixed at
 * construction. For ids 0 to 3, apply checks the argument list's shape, binds the arguments in a
 * fresh frame, adjoins that frame to the captured environment, and evaluates a body made of calls
 * to functions looked up by name. JoinClosure's id 0 takes one element of an argument list, turns
 * it into a range or value expression, and hands the remaining elements to PutRanges.
 * DefineClosure's ids build name or text values or set OriginalType. Both classes share one
 * fallback when the shape check fails.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;


                namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
        { 
[Serializable]
        public class JoinClosure : ClosureAtom
        { 
            /// <summary>
            /// Id 3 body: StringAppend joins, in order, OpenParenText, LprintSpecialGetindexes
            /// applied to Indexes, ParamAsSeparatorText, and the Lprint of SymbolType called with
            /// no arguments.
            /// </summary>
            public Flowable BuildJoinResult(Environment env,Globals globals)
            {
                
                return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) UpgradeAtoms.OpenParenText).crossCons(env.lookupVariable(SymbolCatalog.LprintSpecialGetindexes).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp) UpgradeAtoms.ParamAsSeparatorText).crossCons(MUtils.the_sexecuting(SymbolCatalog.Lprint, env.lookupVariable(SymbolCatalog.SymbolType)).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)))), (Flowable) null, globals);
            }

            /// <summary>
            /// Id 2 body: returns the ArrayTypeName atom without consulting the environment.
            /// </summary>
            public Flowable EmptyJoinResult(Environment env,Globals globals)
            {
                return UpgradeAtoms.ArrayTypeName;
            }

            public Flowable BindFirstPair(Compound exp,Environment env,Globals globals)
            { Frame frame1;

frame1=PairFrame.nil;

// The double negation means exp is non-empty and its cdr is empty, so only a one-element list
// matches; both () and (a b) yield the empty stream.
if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {

frame1=frame1.addBinding(new Binding(SymbolCatalog.Val, exp.car));

return frame1;
				}
				else {
					return KStream.theEmptyStream;
				}
            }

            /// <summary>
            /// Id 1 body: stores the Val bound by BindFirstPair into CompleteName, found through
            /// the adjoined environment.
            /// </summary>
            public Flowable SetJoinVariable(Environment env,Globals globals)
            {
                return env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Val));
            }

            public Flowable BindArgumentList(Compound exp,Environment env,Globals globals)
            {
Frame frame1;

frame1=PairFrame.nil;

// At least one element is required. For (a b c), Elem gets a and Rest gets a segment over (b c);
// for a one-element list, Rest is an empty segment.
if (exp != Compound.nil) {

frame1=frame1.addBinding(new Binding(SymbolCatalog.Elem, exp.car));
exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}

				return BindSegmentTail(exp, exp, frame1, env, globals);
            }

            public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            { 
// Rest is bound as a SegmentAtom so EvaluateJoin can use its elements as PutRanges' whole argument
// list.
return (cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil))));
            }

            public Flowable EvaluateJoin(Environment env,Globals globals)
            {
                // For (a b c) this is ConsSegment(head result for a, PutRanges(b, c)). crossAppend
                // passes Rest's elements as separate arguments, where crossCons would pass Rest as
                // a single argument.
                return env.lookupVariable(SymbolCatalog.ConsSegment).apply(EvaluateJoinHead(env, globals).crossCons(env.lookupVariable(SymbolCatalog.PutRanges).apply(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
            }

            public Flowable EvaluateJoinHead(Environment env,Globals globals)
            {
                
Sexp exp;
Flowable _foundState;
Frame cframe;

// The matchers below are tried in order on Elem's first value, each starting from an empty frame.
exp = env.lookupVariable(SymbolCatalog.Elem).getHead();
cframe=PairFrame.nil;
// An AmpTo form with exactly two arguments, such as (AmpTo 1 5), binds Ini=1 and End=5. It becomes
// RangeKeyword(Ini forced to AmpLong, End forced to AmpLong plus Minus(OneAtom, OptionsBase),
// simplified).
if ((_foundState=MatchJoinHeader(exp, cframe, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(_foundState.getHead());
return env.lookupVariable(SymbolCatalog.RangeKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Ini).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.End).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Minus).apply(((Sexp) UpgradeAtoms.OneAtom).crossCons(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
}
else if ((_foundState=MatchJoinExpression(exp, cframe, env, globals))!=KStream.theEmptyStream) {
// Reached for an AmpId form with exactly one argument. ToRes receives the whole Elem, not the
// bound X.
env = env.adjoin(_foundState.getHead());
return env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.Elem).crossCons(Compound.nil), (Flowable) null, globals);
					}
					else {
// Fallback for any other element, including an AmpTo form with the wrong arity. An empty frame is
// adjoined so lookups still resolve through the captured environment.
_foundState=PairFrame.nil;
env = env.adjoin(_foundState.getHead());
Sexp isEqualHead = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(((Sexp) UpgradeAtoms.OneAtom).crossCons(Compound.nil)), (Flowable) null, globals).getHead();
// Reference comparison with Globals.FALSE. When OptionsBase differs from OneAtom, the element gets
// the same Minus(OneAtom, OptionsBase) shift as a range end. Otherwise only the AmpLong type is
// forced.
if ((object) isEqualHead == Globals.FALSE) {
return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Elem).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Minus).apply(((Sexp) UpgradeAtoms.OneAtom).crossCons(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
}
else {
return env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Elem).crossCons(Compound.nil)), (Flowable) null, globals);
				}

				}
            }

            public Flowable MatchJoinExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                // wfeFunctorCheckExpression returns null unless exp is headed by AmpId; the cdr of
                // what it returns is the argument list.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
                    return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }

            public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                
// Exactly one argument is required; any other count returns the empty stream, so EvaluateJoinHead
// moves on to its fallback.
if (exp == Compound.nil || exp.cdr != Compound.nil) {
return KStream.theEmptyStream;
}

cframe=cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
return cframe;
            }

            public Flowable MatchJoinHeader(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTo)) != null)
                    return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
                else
                    return KStream.theEmptyStream;
            }

            public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                // The first of exactly two arguments goes to Ini and the second to End; any other
                // count yields the empty stream.
                if (exp.Length() == 2) {
cframe=cframe.addBinding(new Binding(SymbolCatalog.Ini, exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolCatalog.End, exp.car));
exp = exp.cdr;

return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
            }
        
/*                               CALL Method                         */
public override Flowable call( int label, object[] state, Sexp arg ) {
// Continuation for apply's Callxoperator path. Label 0 adjoins the frame in arg to the closure's
// environment, records the result in InternalFunction.addjoinresult, and runs EvaluateJoin with
// the Globals held in state[0].
switch (label) {
case 0: 
{ Flowable retvalue = null;

InternalFunction.addjoinresult = env.adjoin(arg.getHead());
retvalue = EvaluateJoin(InternalFunction.addjoinresult, (Globals) state[0]);
return retvalue;
}
default: return null;
}
} 
/// <summary>
/// Chooses apply's behaviour; set by the constructor and carried over by getcopy.
/// </summary>
public int closureid = 0; 
/// <summary>
/// The globals argument is not stored; apply and call receive Globals on each invocation.
/// </summary>
public JoinClosure(int cid, Environment env, Globals globals) : base(env) {
 closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Flowable _returnvalue = null; Flowable _foundState = null; 
switch (closureid) {
// Ids 3 and 2 accept only an empty argument list and evaluate their body in a new empty scope.
case 3:
if (args == Compound.nil) {
_foundState = PairFrame.nil;
_returnvalue = BuildJoinResult(env.adjoin(_foundState.getHead()), globals);
}
else 
_foundState = KStream.theEmptyStream;
break;
case 2:
if (args == Compound.nil) {
_foundState = PairFrame.nil;
_returnvalue = EmptyJoinResult(env.adjoin(_foundState.getHead()), globals);
}
else 
_foundState = KStream.theEmptyStream;
break;
case 1:
// Id 1 needs exactly one argument, bound to Val.
_foundState = BindFirstPair(args, env, globals);
if (_foundState != KStream.theEmptyStream) {
_returnvalue = SetJoinVariable(env.adjoin(_foundState.getHead()), globals);
}
break;
case 0:
_foundState = BindArgumentList(args, env, globals);
if (_foundState != KStream.theEmptyStream) {
// Under Callxoperator, the frame is flatmapped through call label 0, with globals passed in the
// state array. Otherwise EvaluateJoin runs directly on the frame's head.
if (exp != SymbolCatalog.Callxoperator)
_returnvalue = EvaluateJoin(env.adjoin(_foundState.getHead()), globals);
else _returnvalue = _foundState.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
}
break;
}if (_foundState == KStream.theEmptyStream) {
// Shape mismatch: under Callxoperator the result is an empty stream, a symbol expression is
// returned as itself, and anything else raises OutOfTheLanguageException.
if (exp == SymbolCatalog.Callxoperator) _returnvalue = KStream.theEmptyStream;
else if (exp is SymbolAtom) {
_returnvalue = exp;
}
else 
throw new OutOfTheLanguageException(exp);
}
return _returnvalue;
}
public override ClosureAtom getcopy(Environment env) {
 // Keeps the id but binds the copy to the given environment; passing null Globals is harmless
 // because the constructor ignores it.
 return new JoinClosure(closureid, env, null);
} 
} 
        [Serializable]
public class DefineClosure : ClosureAtom
        { 
            public Flowable EvaluateDefineValue(Environment env,Globals globals)
            {
                // Id 3 body: resolves GetCompleteName against SymbolType through
                // MUtils.the_sexecuting and calls it with no arguments.
                return MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolType)).apply(Compound.nil, (Flowable) null, globals);
            }

            public Flowable EvaluateDefineEnd(Environment env,Globals globals)
            {
                // Id 2 body: calls the value bound to Segment with an empty argument list.
                return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable) null, globals);
            }

            public Flowable EvaluateDefineSet(Environment env,Globals globals)
            {
                // Id 1 body: StringAppend joins ArrayOpenText, the GetExpr of FormatExpression
                // applied to SymbolType, and CloseParenText.
                return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) UpgradeAtoms.ArrayOpenText).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp) UpgradeAtoms.CloseParenText).crossCons(Compound.nil))), (Flowable) null, globals);
            }

            public Flowable BindDefineName(Compound exp,Environment env,Globals globals)
            {
                
Frame retVal;

retVal=PairFrame.nil;

// Same exactly-one-element test as JoinClosure.BindFirstPair, binding NewType.
if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {

retVal=retVal.addBinding(new Binding(SymbolCatalog.NewType, exp.car));

return retVal;
}
else {
return KStream.theEmptyStream;
}
            }

            public Flowable SetDefineVariable(Environment env,Globals globals)
            {
// Id 0 body: stores the single argument into OriginalType.
return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
            } 
public int closureid = 0; 
public DefineClosure(int cid, Environment env, Globals globals) : base(env) {
 closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Flowable _returnvalue = null; Flowable _foundState = null; 
// Here ids 1 to 3 take no arguments, and id 0 takes exactly one with no Callxoperator deferral.
switch (closureid) {
case 3:
if (args == Compound.nil) {
_foundState = PairFrame.nil;
_returnvalue = EvaluateDefineValue(env.adjoin(_foundState.getHead()), globals);
}
else 
_foundState = KStream.theEmptyStream;
break;
case 2:
if (args == Compound.nil) {
_foundState = PairFrame.nil;
_returnvalue = EvaluateDefineEnd(env.adjoin(_foundState.getHead()), globals);
}
else 
_foundState = KStream.theEmptyStream;
break;
case 1:
if (args == Compound.nil) {
_foundState = PairFrame.nil;
_returnvalue = EvaluateDefineSet(env.adjoin(_foundState.getHead()), globals);
}
else 
_foundState = KStream.theEmptyStream;
break;
case 0:
_foundState = BindDefineName(args, env, globals);
if (_foundState != KStream.theEmptyStream) {
_returnvalue = SetDefineVariable(env.adjoin(_foundState.getHead()), globals);
}
break;
}if (_foundState == KStream.theEmptyStream) {
// Same mismatch fallback as JoinClosure.apply.
if (exp == SymbolCatalog.Callxoperator) _returnvalue = KStream.theEmptyStream;
else if (exp is SymbolAtom) {
_returnvalue = exp;
}
else 
throw new OutOfTheLanguageException(exp);
}
return _returnvalue;
}
public override ClosureAtom getcopy(Environment env) {
 return new DefineClosure(closureid, env, null);
} 
}
}
