/*
 * Defines the Subtract arithmetic expression type. SequenceConstructor matches a nonempty list of
 * RExpression operands and binds it to Parametros. execbody registers three SequenceClosure
 * methods when the environment is not initialized. A closure's closureid chooses whether to pass
 * the operands to SubtractArrow, render them as text, or compute GetMaximumType, in the closure
 * environment adjoined with an empty frame.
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
    public class SequenceClosure : ClosureAtom
    {
    /// <summary>
    /// Id 2, bound to ResTo, returns whatever SubtractArrow produces for the operands.
    /// </summary>
    public Flowable EvaluateEmptyTail(Environment env,Globals globals)
    {
    return (Flowable)env.lookupVariable(ParserSymbols.SubtractArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil),(null),globals)
    ;}
    public Flowable EvaluateWithHead(Environment env,Globals globals)
    {
    // Id 1, bound to SqlPrintl, first applies Assign to SegmentLength of the segment and OneAtom.
    // When that stream's head is Globals.FALSE, UseSeparator joins the operands with
    // SubtractOperator and the result is wrapped in parentheses. Otherwise Concat receives
    // SubtractOperator followed by what ToStringArrow returns for the segment. SegmentLength and
    // ToStringArrow get Parametros through crossCons as a single item, while UseSeparator gets it
    // through crossAppend.
    return (Flowable)(((Flowable)env.lookupVariable(ParserSymbols.Assign).apply(((Flowable)env.lookupVariable(ParserSymbols.SegmentLength).apply(env.lookupVariable(ParserSymbols.Parametros).crossCons(Compound.nil),(null),globals)).crossCons(((Sexp)OperatorTokens.OneAtom).crossCons(Compound.nil)),(null),globals)).getHead()==Globals.FALSE?(Flowable)env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)OperatorTokens.OpenParen).crossCons(((Flowable)env.lookupVariable(ParserSymbols.UseSeparator).apply(((Sexp)OperatorTokens.SubtractOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)),(null),globals)).crossCons(((Sexp)OperatorTokens.CloseParen).crossCons(Compound.nil)))
    ,(null),globals):(Flowable)env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)OperatorTokens.SubtractOperator).crossCons(((Flowable)env.lookupVariable(ParserSymbols.ToStringArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossCons(Compound.nil),(null),globals)).crossAppend(Compound.nil))
    ,(null),globals)
    );}
    /// <summary>
    /// Id 0, bound to ExpressionType, asks GetMaximumType for the operands' type.
    /// </summary>
    public Flowable EvaluateWhole(Environment env,Globals globals)
    {
    return (Flowable)env.lookupVariable(ParserSymbols.GetMaximumType).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil),(null),globals)
    ;}
    /// <summary>
    /// Chooses the case in apply; getcopy carries it to the copy.
    /// </summary>
    public int closureid=0;
    public SequenceClosure(int cid,Environment env,Globals globals): base(env)
    {
    closureid = cid;
    }
    /// <summary>
    /// A nonempty args list skips evaluation by leaving flagi as the empty stream. An empty one
    /// evaluates in this.env adjoined with the head of PairFrame.nil.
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
    // When exp equals CallXOperator the result is the empty stream. Another SymbolAtom is returned
    // as the result, and any other exp raises OutOfTheLanguageException.
    if(flagi == KStream.theEmptyStream)
    {
    if(exp == ParserSymbols.CallXOperator) resp = KStream.theEmptyStream;
    else if(exp is SymbolAtom) resp = exp;
    else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
    return resp;
    }
    /// <summary>
    /// Rebinds the same closureid to env; globals is passed as null because the constructor does
    /// not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    { return new SequenceClosure(closureid,env,null);} }

    [Serializable]
    public class SequenceConstructor:TypeConstructor{
    public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals) {return env.defineVariable(functor,new SequenceConstructor(env, globals));}public override void execbody(Environment env,Globals globals)
    {    
    if(!env.IsInitialized()){
     env.defineMethod(ParserSymbols.ExpressionType,(Flowable)new SequenceClosure(0,env,globals));

     env.defineMethod(ParserSymbols.SqlPrintl,(Flowable)new SequenceClosure(1,env,globals));

     env.defineMethod(ParserSymbols.ResTo,(Flowable)new SequenceClosure(2,env,globals));

    }}public override Flowable match(Compound exp,Environment env,Globals globals)
    {
    // Nothing matches an empty list. The first element is checked by MatchItem, and every
    // resulting frame continues via call label 1, which hands MatchSegment the rest of the list
    // and the full list as segment start.
    Frame cframe = PairFrame.nil;
    if(exp!=Compound.nil )   
    {return (Flowable)MatchItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr,exp,env,globals));
    }
    return KStream.theEmptyStream;}
    public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
    // Each remaining element is tested against oldcframe, while MatchEnd returns cframe, the frame
    // that also binds Parametros. setEnd extends the segment past every accepted element. Example:
    // for (x y) with both RExpression, exp becomes nil and the frame is returned; if y is not an
    // RExpression, MatchEnd gets (y) and the empty stream results. A non-singleton element result
    // continues through flatmap with label 0, restarting MatchSegment from the next element.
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
    /// Both labels run MatchSegment with the same unpacking of state; other labels yield null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    { return label==1 ? MatchSegment((Compound)state[0], (Compound)state[1],(Frame)arg, (Environment)state[2], (Globals)state[3]) :
    label==0 ? MatchSegment((Compound)state[0], (Compound)state[1],(Frame)arg, (Environment)state[2], (Globals)state[3]) : null;
    }
    /// <summary>
    /// Subtract is the functor. RArithmeticExpression is both the type and a variable in e bound to
    /// this constructor.
    /// </summary>
    public SequenceConstructor(Environment e,Globals g): base(ParserSymbols.Subtract)
    {
    env = e;
    globals = g;
    type = ParserSymbols.RArithmeticExpression;
    e.defineVariable(ParserSymbols.RArithmeticExpression,(Flowable)this);
    }
    }
    }
