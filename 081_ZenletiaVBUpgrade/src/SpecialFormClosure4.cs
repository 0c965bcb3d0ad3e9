/*
 * Implements four one-argument closures, chosen by closureid, that assign files to numbered groups
 * and look up the group of one file. Id 0 reads the GenerateAsp and LocalTypingMode flags and
 * picks one of two grouping schemes. It maps closure id 2 or id 1 over FilesList and stores the
 * resulting pairs in FileGroupRep. Ids 1 and 2 each pair one file with a group number and update
 * GroupNumber and FileCount in the shared environment, so they rely on id 0 having defined those
 * variables first. Id 3 searches FileGroupRep for the file and stores the found group, or zero, in
 * LastQueriedGroup; that search is a lazy stream resumed through call labels 0 and 1.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Each instance runs one of four bodies in apply, chosen by its id, in the environment given
    /// to the base constructor. The branches of id 0 create new instances with ids 1 and 2 over the
    /// current environment.
    /// </summary>
    [Serializable]
  public class SpecialFormClosure4 : ClosureAtom
  {
    /// <summary>
    /// Selects the body run by apply: 0 is the grouping dispatch, 1 the fixed-size grouping step, 2
    /// the predicate-driven grouping step, 3 the group lookup.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored, which is why getcopy can pass null.
    /// </summary>
    public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Each case first checks that args holds exactly one element and binds it in a fresh frame;
    /// the body then runs in env extended by that frame. A failed check leaves rs as the empty
    /// stream and is handled after the switch.
    /// </summary>
    public override Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
        switch (closureid)
        { 
            case 2:
                 rs= BuildOperandArgumentFrame(args, env, globals);
                 if (rs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)           
                     result = EvaluateAlternateBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()),globals);
                 break;
            case 1:
                 rs= BuildBodyArgumentFrame(args, env, globals);
                 if (rs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)           
                     result = DispatchLoopCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()),globals);
                 break;
            case 3:
                 rs= BuildSingleArgumentFrame(args, env, globals);
                 if (rs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)           
                     result = ReturnDefinedValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()),globals);
                 break;
            case 0:
                 rs= BuildTestArgumentFrame(args, env, globals);
                 if (rs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)           
                     result = DispatchConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()),globals);
                 break;
        }

        // The argument shape was rejected: under the CallXOperator expression the call yields no
        // solutions, a symbol expression is returned as it stands, and any other expression raises
        // OutOfTheLanguageException.
        if (rs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == KnownSymbols.CallXOperator)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Keeps the same id but binds the copy to the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new SpecialFormClosure4(closureid, env, null);//clone
    }


    /// <summary>
    /// Resumes deferred work of the group lookup. Label 1 comes from the promise in
    /// InterleaveSegments and restarts the scan after the entry whose match was already produced
    /// (state[0].cdr), using the frame from before SegmentVar was bound. Label 0 comes from the
    /// flatmap in FlatMapRemaining; arg is the frame for one matched entry, and the rest of the
    /// list after it gets bound.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rval = null;

        switch (label)
        {
         case 1:
             rval = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);    
             break;
         case 0:
             rval = BindRestSegments((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
             break;
        }
        return rval;
    }
    
    /// <summary>
    /// Accepts only a one-element list: for (a) it returns a frame binding FileVar to a, while ()
    /// or (a b) give the empty stream. The other Build*ArgumentFrame methods apply the same rule.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) ))
    {
       frame = frame.addBinding(new Binding(KnownSymbols.FileVar,exp.car));
       return frame;
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Stores in LastQueriedGroup the group that EvaluateAndBind finds for the file bound to
    /// FileVar.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefinedValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
return env.setVariable(KnownSymbols.LastQueriedGroup
, EvaluateAndBind(env, globals));
    }
    /// <summary>
    /// Builds, with the Epair function, the pair of the file and the current FileGroupRep. It then
    /// matches that pair against a pattern in which the file must reappear as the first element of
    /// some entry of the list. Only the first solution is used: env is extended with its frame and
    /// GroupVar is read from it. If nothing matches, the result is ZeroInteger. For file f and
    /// entries pairing g with 1 and f with 2, the second entry matches and 2 is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndBind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Sexp tmp = ((env.lookupVariable(KnownSymbols.Epair).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons((env.lookupVariable(KnownSymbols.FileGroupRep).crossCons(Compound.nil))))
, null, globals).getHead()));
     Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;

     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
     if( (condition = MatchFunctorTail( tmp ,cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
     {
         env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)condition.getHead());
         return env.lookupVariable(KnownSymbols.GroupVar)
;
     }
     condition = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
     return MigrationConstants.ZeroInteger;

    }
    /// <summary>
    /// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp for the Epair functor;
    /// the cdr of the checked expression, its argument list, is matched next.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.Epair)) != null)
    {
       return BindHeadElement(((Compound)exp).cdr, cframe, env, globals);
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Expects exactly two arguments. The first is bound as FileVar in the pattern frame, and the
    /// second must be the last one and is passed on as the list to scan. Any other count gives the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    bool test = !(exp == Compound.nil);
    if( test )
    {

       cframe = cframe.addBinding(new Binding(KnownSymbols.FileVar,exp.car));
       exp = exp.cdr;
    }
    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    test = (exp == Compound.nil || (!(exp.cdr == Compound.nil)) );
    if( !test )
       return ExpandSegment(exp.car, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// The second argument must be a SegmentAtom; its segment value is the list of entries to
    /// search.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    if( exp is SegmentAtom )
    {
       return ExpandSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       return  InterleaveSegments(exp, exp, cframe , env, globals);
    }
    /// <summary>
    /// Tries the entries from exp onward in order. SegmentVar is bound to a SegmentAtom running
    /// from iseg to the current position, and setEnd changes that same object, so the segment
    /// covers the entries skipped so far. On the first matching entry, its solutions are returned
    /// interleaved with a promise (call label 1) that resumes scanning after it, so later matches
    /// are produced only on demand. tca_cframe keeps the frame without SegmentVar so the resumed
    /// scan can bind it afresh.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame tca_cframe =  cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        SegmentAtom seg = new SegmentAtom(iseg,exp); 
        cframe = cframe.addBinding(new Binding(KnownSymbols.SegmentVar,seg));

        while(exp != Compound.nil)
        {
            result = FlatMapRemaining(exp, cframe, env, globals);
            if(result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return  result.interleave( new GenericPromise(this,1,new Object[5]{exp,iseg,tca_cframe,env,globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // Reached only when no entry matched; exp is nil here, so this yields the empty stream.
        return FlatMapRemaining(exp, cframe, env, globals);
    }
    /// <summary>
    /// Matches one entry and, for every frame that match yields, binds the entries after it through
    /// call label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRemaining(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(exp != Compound.nil)
        {
            return MatchFunctorArguments(exp.car, cframe , env, globals).flatmap(new GenericInternalFunction(this,0,new Object[3]{exp.cdr, env, globals}));
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
    /// <summary>
    /// exp is the list after the matched entry; cframe is the frame from that match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSegmentValue(exp, exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // ResultVar holds that tail as a segment ending at nil; the returned frame is one complete
       // solution of the pattern.
       return  cframe = cframe.addBinding(new Binding(KnownSymbols.ResultVar,new SegmentAtom(exp,Compound.nil)));
    }
    /// <summary>
    /// Each entry must itself be an Epair form; its argument list is checked by MatchKeywordPair.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.Epair)) != null)
    {
       return MatchKeywordPair(((Compound)exp).cdr, cframe, env, globals);
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// An entry matches only when it has exactly two arguments and the first is equalp to the
    /// FileVar bound by BindHeadElement; GroupVar is then bound to the second. With FileVar f, (f
    /// 3) binds GroupVar to 3, while (g 3) or (f 3 4) give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    bool test = !(exp.Length() == 2);
    if( !test )
    {
       test = !cframe.getBinding(KnownSymbols.FileVar).firstValue().equalp(exp.car);
       if( !test )
       {
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(KnownSymbols.GroupVar,exp.car));
          exp = exp.cdr;
          return cframe;
       }
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the single argument as FilesList, the list both grouping schemes map over.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTestArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) ))
    {
       frame = frame.addBinding(new Binding(KnownSymbols.FilesList,exp.car));
       return frame;
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// GenerateAsp is tested first and takes precedence: a non-FALSE value runs RunFirstBranch.
    /// Otherwise a non-FALSE LocalTypingMode runs RunSecondBranch. When both are FALSE, the result
    /// is Compound.nil unless the head of Globals.TRUE compares equal to Globals.FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    if (((env.lookupVariable(KnownSymbols.GenerateAsp).getHead()) == Globals.FALSE))
       if (((env.lookupVariable(KnownSymbols.LocalTypingMode).getHead()) == Globals.FALSE))
          if (((Globals.TRUE.getHead()) == Globals.FALSE))
             result = Globals.FALSE;
          else
          {
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail = Compound.nil;
             result = tail;
          }
       else
          result = RunSecondBranch(env, globals);
    else
       result = RunFirstBranch(env, globals);
    return result;
    }
    /// <summary>
    /// Maps closure id 2 over FilesList and stores the pairs in FileGroupRep, where id 3 later
    /// searches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // GroupNumber is defined as 1 and forced before the map, so the mapped closures number
        // groups from one.
        env.defineVariable(KnownSymbols.GroupNumber
, MigrationConstants.OneInteger).forceAllSolutions();
return env.setVariable(KnownSymbols.FileGroupRep
, env.lookupVariable(KnownSymbols.MapSegment).apply((new SpecialFormClosure4(2,env,globals).crossCons(env.lookupVariable(KnownSymbols.FilesList).crossCons(Compound.nil)))
, null, globals));
    }
    /// <summary>
    /// Binds the single argument as FileVar for the id 2 body.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOperandArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) ))
    {
       frame = frame.addBinding(new Binding(KnownSymbols.FileVar,exp.car));
       return frame;
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// When IsNotClassPredicate returns FALSE for the file's name, the file joins the current group
    /// and GroupNumber is unchanged. Otherwise ApplyIterativeStep ends the group after this file.
    /// If MapSegment visits files in order from group 1, and the predicate is non-FALSE only for b
    /// among files a, b, c, then a gets 1, b gets 1 and c gets 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    if (((env.lookupVariable(KnownSymbols.IsNotClassPredicate).apply((env.lookupVariable(KnownSymbols.GetFileName).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons(Compound.nil))
, null, globals).crossCons(Compound.nil))
, null, globals).getHead()) == Globals.FALSE))
       result = env.lookupVariable(KnownSymbols.Epair).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons(env.lookupVariable(KnownSymbols.GroupNumber)
.crossCons(Compound.nil))),null, globals);
    else
       result = ApplyIterativeStep(env, globals);
    return result;
    }
    /// <summary>
    /// Taking PlusSymbol and DashSymbol as addition and subtraction, GroupNumber is raised first
    /// and the file is paired with GroupNumber minus one, the value before the raise. So this file
    /// stays in the old group and later files go to the next one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIterativeStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.setVariable(KnownSymbols.GroupNumber
, env.lookupVariable(KnownSymbols.PlusSymbol).apply((env.lookupVariable(KnownSymbols.GroupNumber).crossCons(((MigrationConstants.OneInteger).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
return (env.lookupVariable(KnownSymbols.Epair).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons(env.lookupVariable(KnownSymbols.DashSymbol)
.apply((env.lookupVariable(KnownSymbols.GroupNumber).crossCons(((MigrationConstants.OneInteger).crossCons(Compound.nil)))), null, globals)
.crossCons(Compound.nil))),null, globals));
    }
    /// <summary>
    /// Sets up groups of at most FilesPerGroup (four) files, starting at group 1 with no files
    /// counted. All three definitions are forced before closure id 1 is mapped over FilesList, so
    /// the closures see them; the pairs are stored in FileGroupRep.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.defineVariable(KnownSymbols.FilesPerGroup
, MigrationConstants.IntegerFour).forceAllSolutions();
        env.defineVariable(KnownSymbols.GroupNumber
, MigrationConstants.OneInteger).forceAllSolutions();
        env.defineVariable(KnownSymbols.FileCount
, MigrationConstants.ZeroInteger).forceAllSolutions();
return env.setVariable(KnownSymbols.FileGroupRep
, env.lookupVariable(KnownSymbols.MapSegment).apply((new SpecialFormClosure4(1,env,globals).crossCons(env.lookupVariable(KnownSymbols.FilesList).crossCons(Compound.nil)))
, null, globals));
    }
    /// <summary>
    /// Binds the single argument as FileVar for the id 1 body.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBodyArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) ))
    {
       frame = frame.addBinding(new Binding(KnownSymbols.FileVar,exp.car));
       return frame;
    }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// While FileCount differs from FilesPerGroup, the file goes into the current group
    /// (FinishLoop); once they are equal, a new group starts (AdvanceLoopBody). With four per
    /// group, files one to four get group 1 as FileCount rises to 4. The fifth sees 4 equal to 4,
    /// gets group 2, and FileCount resets to 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLoopCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    if (((env.lookupVariable(KnownSymbols.EqualsSymbol).apply((env.lookupVariable(KnownSymbols.FileCount).crossCons(((env.lookupVariable(KnownSymbols.FilesPerGroup).crossCons(Compound.nil)))))
, null, globals).getHead()) == Globals.FALSE))
       result = FinishLoop(env, globals);
    else
       result = AdvanceLoopBody(env, globals);
    return result;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Advances the group and counts this file as its first member: the file is paired with the
        // new GroupNumber and FileCount is set to 1.
        env.setVariable(KnownSymbols.GroupNumber
, env.lookupVariable(KnownSymbols.PlusSymbol).apply((env.lookupVariable(KnownSymbols.GroupNumber).crossCons(((MigrationConstants.OneInteger).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.FileCount
, MigrationConstants.OneInteger).forceAllSolutions();
return (env.lookupVariable(KnownSymbols.Epair).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons(env.lookupVariable(KnownSymbols.GroupNumber)
.crossCons(Compound.nil))),null, globals));
    }
    /// <summary>
    /// Counts the file in the current group by raising FileCount, and leaves GroupNumber unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.setVariable(KnownSymbols.FileCount
, env.lookupVariable(KnownSymbols.PlusSymbol).apply((env.lookupVariable(KnownSymbols.FileCount).crossCons(((MigrationConstants.OneInteger).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
return env.lookupVariable(KnownSymbols.Epair).apply((env.lookupVariable(KnownSymbols.FileVar).crossCons(env.lookupVariable
(KnownSymbols.GroupNumber).crossCons(Compound.nil))),null, globals);
    }
  }
}
