/*
 * Defines the Add arithmetic expression type. PairConstructor2 accepts a nonempty list of
 * RExpression items and binds the list to Parametros. On execbody it registers three PairClosure3
 * methods. Each closure picks its evaluator by closureid and runs it in its environment extended
 * with an empty frame. It passes Parametros to AddArrow, to a parenthesized Concat, or to
 * GetMaximumType.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
    [Serializable]
    public class PairClosure3 : ClosureAtom
    {
    /// <summary>
    /// Id 2 sends the operands straight to AddArrow.
    /// </summary>
    public Flowable EvaluateEmptyTail(Environment env,Globals globals)
    {
    return (Flowable)env.lookupVariable(ParserSymbols.AddArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil),(null),globals)
    ;}
    /// <summary>
    /// Id 1 gives Concat the list (OpenParen, UseSeparator's result for AddOperator followed by the
    /// operands, CloseParen).
    /// </summary>
    public Flowable EvaluateWithHead(Environment env,Globals globals)
    {
    return (Flowable)env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)OperatorTokens.OpenParen).crossCons(((Flowable)env.lookupVariable(ParserSymbols.UseSeparator).apply(((Sexp)OperatorTokens.AddOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)),(null),globals)).crossCons(((Sexp)OperatorTokens.CloseParen).crossCons(Compound.nil)))
    ,(null),globals)
    ;}
    /// <summary>
    /// Id 0 takes the expression type from GetMaximumType over the operands.
    /// </summary>
    public Flowable EvaluateWhole(Environment env,Globals globals)
    {
    return (Flowable)env.lookupVariable(ParserSymbols.GetMaximumType).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil),(null),globals)
    ;}
    /// <summary>
    /// The values 0, 1 and 2 pick EvaluateWhole, EvaluateWithHead and EvaluateEmptyTail; getcopy
    /// carries the value over.
    /// </summary>
    public int closureid=0;
    public PairClosure3(int cid,Environment env,Globals globals): base(env)
    {
    closureid = cid;
    }
    /// <summary>
    /// Only an empty argument list runs an evaluator; a nonempty args list leaves flagi as the
    /// empty stream and reaches the fallback.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
    Flowable resp = null;
    Flowable flagi = null;
    switch(this.closureid)
    {
    case 2:
    if(args == Compound.nil){flagi = PairFrame.nil;resp = this.EvaluateEmptyTail(this.env.adjoin((Frame)flagi.getHead()),globals);}
    else flagi = KStream.theEmptyStream;
    break;
    case 1:
    if(args == Compound.nil){flagi = PairFrame.nil;resp = this.EvaluateWithHead(this.env.adjoin((Frame)flagi.getHead()),globals);}
    else flagi = KStream.theEmptyStream;
    break;
    case 0:
    if(args == Compound.nil){flagi = PairFrame.nil;resp = this.EvaluateWhole(this.env.adjoin((Frame)flagi.getHead()),globals);}
    else flagi = KStream.theEmptyStream;
    break;
    }
    // CallXOperator yields the empty stream, any other symbol comes back unchanged, and anything
    // else throws OutOfTheLanguageException.
    if(flagi == KStream.theEmptyStream)
    {
    if(exp == ParserSymbols.CallXOperator) resp = KStream.theEmptyStream;
    else if(exp is SymbolAtom) resp = exp;
    else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
    return resp;
    }
    public override ClosureAtom getcopy(Environment env)
    { return new PairClosure3(closureid,env,null);} }

    [Serializable]
    public class PairConstructor2:TypeConstructor{
    public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals) {return env.defineVariable(functor,new PairConstructor2(env, globals));}public override void execbody(Environment env,Globals globals)
    {    
    if(!env.IsInitialized()){
     env.defineMethod(ParserSymbols.ExpressionType,(Flowable)new PairClosure3(0,env,globals));

     env.defineMethod(ParserSymbols.SqlPrintl,(Flowable)new PairClosure3(1,env,globals));

     env.defineMethod(ParserSymbols.ResTo,(Flowable)new PairClosure3(2,env,globals));

    }}public override Flowable match(Compound exp,Environment env,Globals globals)
    {
    // An empty list never matches. Otherwise the first element must be an RExpression, and each
    // frame it yields resumes in MatchSegment through call label 1 with state (rest, whole list,
    // env, globals).
    Frame cframe = PairFrame.nil;
    if(exp!=Compound.nil )   
    {return (Flowable)MatchItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr,exp,env,globals));
    }
    return KStream.theEmptyStream;}
    public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
    Flowable flag=null;Frame oldcframe = cframe;SegmentAtom collectedSe = new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(ParserSymbols.Parametros, (Flowable)collectedSe));while(exp!=Compound.nil)
    {if((flag =MatchElement(exp.car,oldcframe,env,globals))!=KStream.theEmptyStream)        {exp = exp.cdr;
        if(flag.isSingletonStream())oldcframe = (Frame)flag.getHead();
        else
            return (Flowable)flag.flatmap(new GenericInternalFunction(this, 0,exp ,iseg ,env,globals));}        
        else return (Flowable)MatchEnd(exp, cframe, env, globals);
        collectedSe.setEnd(exp);
        }
    
    return (Flowable)MatchEnd(exp, cframe, env, globals);}
    public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals)
    {return AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)?cframe:KStream.theEmptyStream;}
    public Flowable MatchItem(Sexp exp,Frame cframe,Environment env,Globals globals)
    {return AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)?cframe:KStream.theEmptyStream;}
    public Flowable MatchEnd(Compound exp,Frame cframe,Environment env,Globals globals)
    {return exp==Compound.nil?cframe:KStream.theEmptyStream;
    }
    /// <summary>
    /// Labels 0 and 1 unpack state identically; any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    { return label==1 ? MatchSegment((Compound)state[0], (Compound)state[1],(Frame)arg, (Environment)state[2], (Globals)state[3]) :
    label==0 ? MatchSegment((Compound)state[0], (Compound)state[1],(Frame)arg, (Environment)state[2], (Globals)state[3]) : null;
    }
    public PairConstructor2(Environment e,Globals g): base(ParserSymbols.Add)
    {
    env = e;
    globals = g;
    type = ParserSymbols.RArithmeticExpression;
    e.defineVariable(ParserSymbols.RArithmeticExpression,(Flowable)this);
    }
    }
    }
