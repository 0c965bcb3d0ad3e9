/*
 * Holds four rule bodies behind one closure type, chosen by closureid. Case 3 builds a VbTo call
 * on ForceType-wrapped Ini and End, and case 2 calls ConstExpression on Ini and End. Cases 1 and 0
 * join the formatted Ini, a constant atom and the formatted End with StringAppend, and differ only
 * in that atom. apply runs the chosen body only for an empty argument list, and Ini and End are
 * read from the closure's environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.Rules
{
   [System.Serializable]
public class RuleClosure7 : ClosureAtom
{
public Flowable ExpandTwoStep(Environment env, Globals globals)
{
// Each operand is ForceType applied to (AmpLong(), x), with x being Ini and then End, and VbTo
// receives the two operands as its argument list.
return env.lookupVariable(CommonSymbols.VbTo).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null,globals).crossCons(env.lookupVariable(CommonSymbols.Ini).crossCons(Compound.nil)), null,globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null,globals).crossCons(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals);
}


public Flowable ExpandSingleStep(Environment env, Globals globals)
{
return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Ini).crossCons(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil)), null,globals);
}


public Flowable ExpandNested(Environment env, Globals globals)
{
// The GetExpr method of FormatExpression is applied to Ini and to End separately. The list
// (formatted Ini, m70336, formatted End) is then passed to StringAppend.
return env.lookupVariable(CommonSymbols.StringAppend).apply(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Ini).crossCons(Compound.nil), null,globals).crossCons(((Sexp)AtomConstants.m70336).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil), null,globals).crossCons(Compound.nil))), null,globals);
}


public Flowable ExpandNestedAlternate(Environment env, Globals globals)
{
// Same as ExpandNested except that z170333 sits between the two formatted parts.
return env.lookupVariable(CommonSymbols.StringAppend).apply(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Ini).crossCons(Compound.nil), null,globals).crossCons(((Sexp)AtomConstants.z170333).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil), null,globals).crossCons(Compound.nil))), null,globals);
}




/// <summary>
/// Selects the case in apply. Only ids 0 to 3 have a case; any other id leaves result null, so
/// apply returns null.
/// </summary>
public int closureid = 0;

public RuleClosure7(int cid,Environment env, Globals globals) : base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
    Flowable result=null, body=null;
    
    switch (closureid) {
        
        // An empty argument list runs the body in the closure environment, extended with the head
        // of an empty frame. A non-empty list marks the call as not applicable.
        case 3  :  if(args == Compound.nil){
                body = PairFrame.nil;
                result = ExpandTwoStep(env.adjoin(body.getHead()),globals);
            }else{
                body = KStream.theEmptyStream;
            }
            break;
        case 2  :  if(args == Compound.nil){
                body = PairFrame.nil;
                result = ExpandSingleStep(env.adjoin(body.getHead()),globals);
            }else{
                body = KStream.theEmptyStream;
            }
            break;
        case 1  :  if(args == Compound.nil){
                body = PairFrame.nil;
                result = ExpandNested(env.adjoin(body.getHead()),globals);
            }else{
                body = KStream.theEmptyStream;
            }
            break;
        case 0  :  if(args == Compound.nil){
                body = PairFrame.nil;
                result = ExpandNestedAlternate(env.adjoin(body.getHead()),globals);
            }else{
                body = KStream.theEmptyStream;
            }
            break;
    }
    
    // Fallback for a call that did not apply: the Callxoperator marker gets the empty stream, any
    // other symbol is returned unchanged, and anything else raises OutOfTheLanguageException.
    if(body == KStream.theEmptyStream){
        if(exp == CommonSymbols.Callxoperator)
            result = KStream.theEmptyStream;
        else if(exp is SymbolAtom)
            result = exp;
        else 
            throw new OutOfTheLanguageException(exp);
    }
    return result;
}

public override ClosureAtom getcopy(Environment env)
{
// The copy keeps closureid but is bound to the given environment. Globals is passed as null here,
// and apply uses the globals it is given instead.
return new RuleClosure7(closureid,env, null);
}



}
}
