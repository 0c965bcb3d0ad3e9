/*
 * Rewrites four kinds of member-access expressions into marker-tagged forms, choosing the kind by
 * closureid. The apply method first checks that exactly one argument was passed and binds it to
 * Expression. It then runs the matching Translate method. That method tries a two-argument DotRef
 * pattern and, if that fails, an AssignRef whose target is such a DotRef. For an assignment, the
 * target is matched first, and a flatmap continuation re-enters this closure through call, using a
 * branch label to bind the assigned value. Each kind also lazily creates a one-element key
 * compound, cached in a static slot of DataEnvironmentAtoms and shared by every instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq 
{
/// <summary>
/// Closure atom that serves four rewrite rules from one class: closureid picks the rule in apply,
/// and the same number is reused as the continuation label in call.
/// </summary>
[System.Serializable]
public class QueryClosure:ClosureAtom
{
/// <summary>
/// Continuation entry used by the GenericInternalFunction built in the Match...AssignRefArgs
/// methods. label is the branchlbl stored there, state is the {rest of the AssignRef arguments,
/// env, globals} array, and arg is the frame produced by matching the assignment target.
/// </summary>
override public Flowable call(int label,object[] state,Sexp arg)
{
    Flowable result=null;
    // Labels match closureid: 3 is BeginQueryEdit, 2 is Aggregates, 1 is ShapeText, 0 is
    // RecordsetReturning. Any other label leaves result null.
    switch(label)
    {
        case 3:
                    result=BindBeginQueryEditAssignValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

        break;
        case 2:
                    result=BindAggregatesAssignValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

        break;
        case 1:
                    result=BindShapeTextAssignValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

        break;
        case 0:
                    result=BindRecordsetReturningAssignValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

        break;
    }
    return result;
}

/// <summary>
/// Matches args against the single-argument shape for the chosen rule and, on success, evaluates
/// the translation in env extended with that frame. When the shape does not match, the result
/// depends on exp instead. After a successful match, a translation that finds neither pattern
/// yields Compound.nil rather than falling back.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
        Flowable result=null;
        Flowable frame=null;

        // A closureid outside 0 to 3 matches no case, so frame and result both stay null and apply
        // returns null.
        switch(closureid)
        {
               case 3:
                  frame=MatchBeginQueryEditArgs(args,env,globals);
                  // The Match...Args methods return either a Frame or KStream.theEmptyStream, so
                  // reference inequality with the empty stream is the success test. The frame is
                  // then read back through getHead.
                  if (frame!=KStream.theEmptyStream)
                  {
                      result=EvaluateBeginQueryEdit(env.adjoin((Frame)frame.getHead()),globals);
                  }
                  break;
               case 2:
                  frame=MatchAggregatesArgs(args,env,globals);
                  if (frame!=KStream.theEmptyStream)
                  {
                      result=EvaluateAggregates(env.adjoin((Frame)frame.getHead()),globals);
                  }
                  break;
               case 1:
                  frame=MatchShapeTextArgs(args,env,globals);
                  if (frame!=KStream.theEmptyStream)
                  {
                      result=EvaluateShapeText(env.adjoin((Frame)frame.getHead()),globals);
                  }
                  break;
               case 0:
                  frame=MatchRecordsetReturningArgs(args,env,globals);
                  if (frame!=KStream.theEmptyStream)
                  {
                      result=EvaluateRecordsetReturning(env.adjoin((Frame)frame.getHead()),globals);
                  }
                  break;
        }
        
        // Fallback when the argument list is not exactly one element long.
        if (frame==KStream.theEmptyStream)
        {
            // For CallXOperator, an empty stream reports "no result" to the caller instead of
            // failing.
            if (exp==LispSymbols.CallXOperator)
            {   
                result=KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                // A symbol operator is returned unchanged.
                result=exp;
            }
            else 
            {
                // Any other operator with unmatched arguments is outside what this closure handles
                // and raises OutOfTheLanguageException.
                throw new OutOfTheLanguageException(exp);
            } 
        }
        return result;
}

/// <summary>
/// Selects which of the four rules apply runs. It is set only by the constructor and carried over
/// by getcopy.
/// </summary>
public int closureid=0;

/**
  * Constructor
  */
public QueryClosure(int cid,Environment env,Globals globals):base(env)
{
    // Only the id is stored. env goes to the base class and globals is not kept, so the null
    // globals passed by getcopy has no effect.
    closureid=cid;
}

public override ClosureAtom getcopy(Environment env)
{
    // The copy keeps the rule id but binds to the given environment.
    return new QueryClosure(closureid,env,(Globals)null);
}

/// <summary>
/// Accepts exactly one argument. For example, (e) binds Expression to e, while () or (e f) yields
/// the empty stream.
/// </summary>
public Flowable MatchBeginQueryEditArgs(Compound exp,Environment env,Globals globals)
{

Frame cframe=PairFrame.nil;

    // The condition is true only when exp is non-empty and its cdr is nil, meaning a one-element
    // list.
    if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.Expression,(Flowable)exp.car));
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable EvaluateBeginQueryEdit(Environment env,Globals globals)
{
return TranslateBeginQueryEdit(env,globals);
}

/// <summary>
/// Tries the plain DotRef pattern before the AssignRef pattern. The order matters because only the
/// second wraps the result in AssignMarker.
/// </summary>
public Flowable TranslateBeginQueryEdit(Environment env,Globals globals)
{
Flowable result=null;

    // Expression was bound by MatchBeginQueryEditArgs and adjoined into env by apply. getHead
    // takes its value.
    Sexp head=env.lookupVariable(LispSymbols.Expression).getHead();
    result=MatchBeginQueryEditDotRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        // Adjoining the match frame makes X and Y, and Z in the assignment case, visible to the
        // lookups below.
        env=env.adjoin((Frame)result.getHead());
        // The key compound is created once and cached in a static slot, so later calls and other
        // instances reuse the same object.
        Compound key=DataEnvironmentAtoms.ReservedCompound28;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.BeginQueryEditKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound28=key;
        }
        // Builds DotMarker applied to (ArrowRes(X), IdMarker(key)). Y is bound by the match but
        // not used, because the key compound takes the member's place. For (DotRef r m), the
        // result applies DotMarker to r under ArrowRes plus the BeginQueryEdit key.
        return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    else {
    // Only reached when the head is not a two-argument DotRef.
    result=MatchBeginQueryEditAssignRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound28;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.BeginQueryEditKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound28=key;
        }
        // Wraps the same DotMarker form as the target and ArrowRes(Z) as the value in
        // AssignMarker. For (AssignRef (DotRef r m) v), X is r, Z is v, and m is replaced by the
        // key.
        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
        }
        else 
        {
        // Neither pattern matched; apply returns this nil compound as the result.
        return Compound.nil;
        }
    }
}

/// <summary>
/// wfeFunctorCheckExpression yields null when the head is not an AssignRef form. Otherwise the
/// compound's cdr holds the assignment's arguments.
/// </summary>
public Flowable MatchBeginQueryEditAssignRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef);
     if(exp!=null)
     {
       return MatchBeginQueryEditAssignRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

/// <summary>
/// The first argument must be a DotRef target. The remaining arguments are handed to call, under
/// label 3, through flatmap so the value is bound into the target's frame.
/// </summary>
public Flowable MatchBeginQueryEditAssignRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{

   // An AssignRef with no arguments cannot match.
   if(!(exp==Compound.nil))
   {
      ClosureAtom label=this;
      int branchlbl=3;
      // If the target match yields the empty stream, the continuation is never given a frame.
      // Otherwise call(3, ...) runs BindBeginQueryEditAssignValue on exp.cdr.
      return MatchBeginQueryEditAssignTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(label,branchlbl,new object[]{exp.cdr,env,globals}));
   }
      else
   {
      return KStream.theEmptyStream;
   }
}

/// <summary>
/// Requires exactly one value after the target, so (AssignRef t v) binds Z to v, while an extra
/// trailing argument fails the whole match.
/// </summary>
public Flowable BindBeginQueryEditAssignValue(Compound exp,Frame cframe,Environment env,Globals globals)
{

    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
       cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol,(Flowable)exp.car));
       return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// Same DotRef test as MatchBeginQueryEditDotRef, applied to the assignment target.
/// </summary>
public Flowable MatchBeginQueryEditAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindBeginQueryEditAssignTargetArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindBeginQueryEditAssignTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // The DotRef must carry exactly two parts. The first becomes X and the second becomes Y; any
    // other count fails.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// Matches the non-assignment form (DotRef x y) directly against the whole Expression value.
/// </summary>
public Flowable MatchBeginQueryEditDotRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindBeginQueryEditDotRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindBeginQueryEditDotRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Binding order is X then Y. The frame returned here is the one adjoined in
    // TranslateBeginQueryEdit.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// Same one-argument check as for rule 3, used when closureid is 2.
/// </summary>
public Flowable MatchAggregatesArgs(Compound exp,Environment env,Globals globals)
{
    Frame cframe=PairFrame.nil;

    if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.Expression,(Flowable)exp.car));
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable EvaluateAggregates(Environment env,Globals globals)
{
return TranslateAggregates(env,globals);
}

/// <summary>
/// Mirrors TranslateBeginQueryEdit but uses AggregatesKey cached in ReservedCompound29, so the
/// generated forms differ only in the key.
/// </summary>
public Flowable TranslateAggregates(Environment env,Globals globals)
{
Flowable result=null;

    Sexp head=env.lookupVariable(LispSymbols.Expression).getHead();
    result=MatchAggregatesDotRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        // The lazy initialisation shares this cache slot between the DotRef and AssignRef branches
        // of this rule.
        Compound key=DataEnvironmentAtoms.ReservedCompound29;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.AggregatesKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound29=key;
        }
        // Plain member read: DotMarker over ArrowRes(X) and the Aggregates key, with Y dropped.
        return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    else {
        result=MatchAggregatesAssignRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound29;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.AggregatesKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound29=key;
        }
        // Assignment form: AssignMarker over the DotMarker target and ArrowRes(Z).
        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
        }
        else 
        {
        // No pattern matched after a successful argument match.
        return Compound.nil;
        }
    }
}

public Flowable MatchAggregatesAssignRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef);
     if(exp!=null)
     {
       return MatchAggregatesAssignRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

/// <summary>
/// Uses label 2 so that call routes the remaining arguments to BindAggregatesAssignValue.
/// </summary>
public Flowable MatchAggregatesAssignRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{

   if(!(exp==Compound.nil))
   {
      ClosureAtom label=this;
      int branchlbl=2;
      return MatchAggregatesAssignTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(label,branchlbl,new object[]{exp.cdr,env,globals}));
   }
      else
   {
      return KStream.theEmptyStream;
   }
}

public Flowable BindAggregatesAssignValue(Compound exp,Frame cframe,Environment env,Globals globals)
{

    // Exactly one value must follow the target. Z is bound into the frame from the target match.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
       cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol,(Flowable)exp.car));
       return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchAggregatesAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindAggregatesAssignTargetArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindAggregatesAssignTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Two-part DotRef target gives X and Y; other lengths yield the empty stream.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchAggregatesDotRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindAggregatesDotRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindAggregatesDotRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{

    // Two-part DotRef in the read form gives X and Y.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// One-argument check for closureid 1.
/// </summary>
public Flowable MatchShapeTextArgs(Compound exp,Environment env,Globals globals)
{
    Frame cframe=PairFrame.nil;

    if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.Expression,(Flowable)exp.car));
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable EvaluateShapeText(Environment env,Globals globals)
{
return TranslateShapeText(env,globals);
}

/// <summary>
/// Same two-pattern translation with ShapeTextKey, cached in ReservedCompound30.
/// </summary>
public Flowable TranslateShapeText(Environment env,Globals globals)
{
Flowable result=null;

    Sexp head=env.lookupVariable(LispSymbols.Expression).getHead();
    result=MatchShapeTextDotRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound30;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.ShapeTextKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound30=key;
        }
        // Read form: DotMarker over ArrowRes(X) and the ShapeText key.
        return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    else {
    result=MatchShapeTextAssignRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound30;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.ShapeTextKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound30=key;
        }
        // Assignment form: AssignMarker over the DotMarker target and ArrowRes(Z).
        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
        }
        else 
        {
        return Compound.nil;
        }
    }
}

public Flowable MatchShapeTextAssignRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef);
     if(exp!=null)
     {
       return MatchShapeTextAssignRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

/// <summary>
/// Label 1 routes the continuation to BindShapeTextAssignValue in call.
/// </summary>
public Flowable MatchShapeTextAssignRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{

   if(!(exp==Compound.nil))
   {
      ClosureAtom label=this;
      int branchlbl=1;
      return MatchShapeTextAssignTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(label,branchlbl,new object[]{exp.cdr,env,globals}));
   }
      else
   {
      return KStream.theEmptyStream;
   }
}

public Flowable BindShapeTextAssignValue(Compound exp,Frame cframe,Environment env,Globals globals)
{

    // Binds Z only when a single value follows the target.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
       cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol,(Flowable)exp.car));
       return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchShapeTextAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindShapeTextAssignTargetArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindShapeTextAssignTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Target DotRef must have two parts, bound to X and Y.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchShapeTextDotRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindShapeTextDotRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindShapeTextDotRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Read-form DotRef must have two parts, bound to X and Y.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// One-argument check for closureid 0.
/// </summary>
public Flowable MatchRecordsetReturningArgs(Compound exp,Environment env,Globals globals)
{
    Frame cframe=PairFrame.nil;

    if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.Expression,(Flowable)exp.car));
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable EvaluateRecordsetReturning(Environment env,Globals globals)
{
return TranslateRecordsetReturning(env,globals);
}

/// <summary>
/// Same two-pattern translation with RecordsetReturningKey, cached in ReservedCompound31.
/// </summary>
public Flowable TranslateRecordsetReturning(Environment env,Globals globals)
{
Flowable result=null;

    Sexp head=env.lookupVariable(LispSymbols.Expression).getHead();
    result=MatchRecordsetReturningDotRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound31;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.RecordsetReturningKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound31=key;
        }
        // Read form: DotMarker over ArrowRes(X) and the RecordsetReturning key.
        return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    else {
        result=MatchRecordsetReturningAssignRef(head,PairFrame.nil,env,globals);
    if (result!=KStream.theEmptyStream)
    {
        env=env.adjoin((Frame)result.getHead());
        Compound key=DataEnvironmentAtoms.ReservedCompound31;
        if (key==null)
        {
            key=new Compound((Sexp)DataEnvironmentAtoms.RecordsetReturningKey,(Compound)Compound.nil);
            DataEnvironmentAtoms.ReservedCompound31=key;
        }
        // Assignment form: AssignMarker over the DotMarker target and ArrowRes(Z).
        return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(key,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
        }
        else 
        {
        // Neither DotRef nor AssignRef matched the Expression value.
        return Compound.nil;
        }
    }
}

public Flowable MatchRecordsetReturningAssignRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef);
     if(exp!=null)
     {
       return MatchRecordsetReturningAssignRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

/// <summary>
/// Label 0 routes the continuation to BindRecordsetReturningAssignValue in call.
/// </summary>
public Flowable MatchRecordsetReturningAssignRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{

   if(!(exp==Compound.nil))
   {
      ClosureAtom label=this;
      int branchlbl=0;
      return MatchRecordsetReturningAssignTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(label,branchlbl,new object[]{exp.cdr,env,globals}));
   }
      else
   {
      return KStream.theEmptyStream;
   }
}

public Flowable BindRecordsetReturningAssignValue(Compound exp,Frame cframe,Environment env,Globals globals)
{

    // Binds Z only when exactly one value follows the target.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
    {
       cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol,(Flowable)exp.car));
       return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchRecordsetReturningAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindRecordsetReturningAssignTargetArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindRecordsetReturningAssignTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Target DotRef must have two parts, bound to X and Y.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

public Flowable MatchRecordsetReturningDotRef(Sexp exp,Frame cframe,Environment env,Globals globals)
{

    {exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef);
     if(exp!=null)
     {
       return BindRecordsetReturningDotRefArgs(((Compound)exp).cdr,cframe,env,globals);
     }
            else
     {
       return KStream.theEmptyStream;
     }
}
}

public Flowable BindRecordsetReturningDotRefArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Read-form DotRef must have two parts, bound to X and Y.
    if (exp.Length()==2)
    {
        cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}
}
}
