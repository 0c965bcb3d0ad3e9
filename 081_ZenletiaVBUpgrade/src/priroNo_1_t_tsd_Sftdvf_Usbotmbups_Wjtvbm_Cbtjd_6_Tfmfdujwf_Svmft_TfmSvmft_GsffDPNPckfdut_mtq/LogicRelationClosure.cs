/*
 * Runs one of four rule bodies, chosen by closureid. Each body first matches the call's argument
 * list against a fixed pattern, producing a frame of bindings, and then evaluates in the closure's
 * environment extended by that frame. Matching is split into small methods that each check one
 * level of an expression and return either a Frame or KStream.theEmptyStream. Other possible
 * matches are produced lazily through GenericInternalFunction and GenericPromise objects, whose
 * numeric labels route back into call. Under CallXOperator a body runs for every match; otherwise
 * only the first match is used. The bodies either send statements and rule requests to objects
 * found in the environment, or rebuild a code segment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

/// <summary>
/// The numeric labels 0 to 6 given to GenericInternalFunction and GenericPromise in this class must
/// stay in step with the cases in call at the bottom of the class.
/// </summary>
[System.Serializable]
public class LogicRelationClosure : ClosureAtom
{
    /// <summary>
    /// Selects the matcher and body: 0 expects a SetRef form, 1 a single argument, 2 a pair, and 3
    /// a variable plus a segment. Any other value leaves both result and exprules null, so apply
    /// returns null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored, which is why getcopy can pass null for it.
    /// </summary>
    public LogicRelationClosure(int cid,Environment env,Globals globals):base(env)
    {
        closureid = cid;
    }
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
    Flowable result = null;
    Flowable exprules = null;
        switch(closureid)
            { 
            case 0: 

                
                // Case 0: the only argument must be a SetRef form, and the first argument of that
                // form is bound as ComObj.
                exprules = BindFirstTerm(args, env, globals);
                if(exprules!=KStream.theEmptyStream)
                {


                        // Without CallXOperator only the head frame of the match stream is used.
                        if(exp != RuleSymbols.CallXOperator)
                            result= ExecuteRelationQuery(env.adjoin((Frame)exprules.getHead()),globals);
                        else
                        {
                            // Under CallXOperator every match frame goes through call label 0,
                            // which runs ExecuteRelationQuery once per frame.
                            result=exprules.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,
                            0,new Object[]{globals}));
                        
                            
                        }
                }
                
            break;

            case 1: 

                
                // Case 1 takes exactly one argument, bound to VarName; SelectBranch then picks the
                // rule request based on ProcessingSubBody.
                exprules = BindSingleArgument(args, env, globals);
                if(exprules!=KStream.theEmptyStream)
                {

                 
                     result=SelectBranch(env.adjoin((Frame)exprules.getHead()),globals);
                }
                
            break;

            case 2: 

                
                // Case 2 takes exactly two arguments and hands back the second one unchanged
                // through its Code binding.
                exprules = BindPairFrame(args, env, globals);
                if(exprules!=KStream.theEmptyStream)
                {

                     result=LookupSegment(env.adjoin((Frame)exprules.getHead()),globals);
                    
                }
                
            break;

            
            case 3: 
                
                // Case 3 expects a variable and a segment; on success the segment is rebuilt
                // without the matched assignment.
                exprules = BindFirstArgument(args, env, globals);
                if(exprules!=KStream.theEmptyStream)
                {
                     if(exp != RuleSymbols.CallXOperator)
                     {
                        result=AppendRelationQuery(env.adjoin((Frame)exprules.getHead()),globals);
                     }
                    else
                    {
                        // Label 6 rebuilds the segment once for each match frame.
                        result=exprules.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,
                        6,new Object[]{globals}));
                        
                    }
                   
                   
                }

            break;
            
            }
            // A failed match is handled by the kind of call: CallXOperator yields no solutions, a
            // bare symbol is returned as itself, and anything else raises
            // OutOfTheLanguageException.
            if(exprules == KStream.theEmptyStream)
            {
                if(exp == RuleSymbols.CallXOperator) 
                    return KStream.theEmptyStream;
                else 
                    if(exp is SymbolAtom)
                     return exp;
                    else
                       throw new OutOfTheLanguageException(exp);
            }    
        return result;
    }
    /// <summary>
    /// A copy keeps closureid and takes the new environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new LogicRelationClosure(closureid,env, null);
    }

/// <summary>
/// Matcher handed to MatchSchArgs for the second SetRef argument. It accepts an expression only if
/// that expression is equalp to the bound ComObj and the IsType check on it yields FALSE.
/// </summary>
[System.Serializable]
    public class EqualityMatchFunc : SchMatcherFunc
    {
        private Environment env = null;
        
        public EqualityMatchFunc(Environment e){env = e;}
        /// <summary>
        /// Inverts the IsType result: it returns FALSE when IsType, applied to ComObj2, yields a
        /// head other than FALSE, and TRUE otherwise.
        /// </summary>
        public Flowable IsNotFalseResult(Environment env, Globals globals)
        {
        return (MUtils.the_sexecuting(RuleSymbols.IsType, env.lookupVariable(RuleSymbols.ComObj2)).getHead()!=Globals.FALSE) ? Globals.FALSE : Globals.TRUE ;
        }
        public Flowable MatchFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        
        // ComObj must already be in cframe; MatchTermArguments binds it before matching starts.
        if(!cframe.getBinding(RuleSymbols.ComObj).firstValue().equalp(exp)) return KStream.theEmptyStream;
        // The accepted expression is stored as ComObj2 so that IsNotFalseResult can look it up
        // once the frame is adjoined.
        cframe = cframe.addBinding(new Binding(RuleSymbols.ComObj2,(Flowable)exp));
        return cframe;
        }
        public override Flowable match(Sexp exp, Frame cframe,Environment env, Globals globals)
        {
            return FilterMatchResult(MatchFirstValue(exp, cframe,env,globals),env, globals);
        }
        /// <summary>
        /// Keeps the frame from MatchFirstValue only if the inverted IsType test does not give
        /// FALSE; an empty input stays empty.
        /// </summary>
        public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            
            if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable markiii = null;
            markiii = IsNotFalseResult(env.adjoin((Frame)matchresult),globals);
            if(markiii == KStream.theEmptyStream) return KStream.theEmptyStream;
            // A singleton is decided directly. A stream of several values is flatmapped through
            // call label 0, which yields the frame once for each value that is not FALSE.
            if(markiii.isSingletonStream())
            {
                if(markiii==Globals.FALSE)
                    return KStream.theEmptyStream;
                return matchresult;
            } else return markiii.flatmap(new GenericInternalFunction(this,0,
            new Object[]{matchresult}));
            
        }
        /// <summary>
        /// Only label 0 is handled; any other label returns null.
        /// </summary>
        public override Flowable call(int label,Object[] state, Sexp arg)
        {
            Flowable markiii = null;
            switch(label)
            {
            case 0:if(arg!=Globals.FALSE) markiii = (Flowable)state[0]; 
                else return KStream.theEmptyStream;
                break;
            }
        return markiii;
        }
    }
    /// <summary>
    /// Rewrites a SetRef match using ComObj from the frame. It first defines ComObjUpgraded as
    /// ArrowResult applied to ComObj. Each step is forced with forceAllSolutions before the next,
    /// because later steps look up ComObjUpgraded, ComObjType and NewVarName, which earlier steps
    /// define.
    /// </summary>
    public Flowable ExecuteRelationQuery(Environment env,Globals globals)
    {
        ((Sexp)env.defineVariable(RuleSymbols.ComObjUpgraded,
            env.lookupVariable(RuleSymbols.ArrowResult).apply(
                env.lookupVariable(RuleSymbols.ComObj).crossCons((Flowable)Compound.nil),
                (Flowable)null, globals))).forceAllSolutions();

        // Invokes UseRule on the SelectiveRulesManager with a list made of BlockAtom,
        // SymplifyFreeComObjAssignmentsAtom, GetOnlyType applied to ComObj, and ComObjUpgraded.
        MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(
            ((Sexp)CleanupAtoms.BlockAtom).crossCons(
                ((Sexp)CleanupAtoms.SymplifyFreeComObjAssignmentsAtom).crossCons(
                    env.lookupVariable(RuleSymbols.GetOnlyType).apply(
                        env.lookupVariable(RuleSymbols.ComObj).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.ComObjUpgraded).crossCons((Flowable)Compound.nil)))),
            (Flowable)null, globals).forceAllSolutions();

        ((Sexp)env.defineVariable(RuleSymbols.ComObjType,
            MUtils.the_sexecuting(RuleSymbols.GetTypeSymbol, env.lookupVariable(RuleSymbols.SymbolTable)).apply(
                env.lookupVariable(RuleSymbols.ComObj).crossCons((Flowable)Compound.nil),
                (Flowable)null, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(RuleSymbols.NewVarName,
            env.lookupVariable(RuleSymbols.GetNewVarName).apply(
                ((Sexp)CleanupAtoms.ComObjTempAtom).crossCons(
                    env.lookupVariable(RuleSymbols.ComObjType).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals))).forceAllSolutions();

        // Adds a pre-statement: a DefList made of an empty Segment and a Segment holding a Def of
        // NewVarName, typed by ArrowResult of ComObjType and given ComObjUpgraded. ComObjType and
        // NewVarName come from the two definitions just above.
        MUtils.the_sexecuting(RuleSymbols.AddPreStats, env.lookupVariable(RuleSymbols.StatementsControl)).apply(
            env.lookupVariable(RuleSymbols.DefListKeyword).apply(
                env.lookupVariable(RuleSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
                    env.lookupVariable(RuleSymbols.Segment).apply(
                        env.lookupVariable(RuleSymbols.DefKeyword).apply(
                            env.lookupVariable(RuleSymbols.NewVarName).crossCons(
                                env.lookupVariable(RuleSymbols.ArrowResult).apply(
                                    env.lookupVariable(RuleSymbols.ComObjType).crossCons((Flowable)Compound.nil),
                                    (Flowable)null, globals).crossCons(
                                        env.lookupVariable(RuleSymbols.ComObjUpgraded).crossCons((Flowable)Compound.nil))),
                            (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals).crossCons((Flowable)Compound.nil),
            (Flowable)null, globals).forceAllSolutions();

        // Adds a post-statement that assigns Nothing to Id of NewVarName.
        MUtils.the_sexecuting(RuleSymbols.AddPostStats, env.lookupVariable(RuleSymbols.StatementsControl)).apply(
            env.lookupVariable(RuleSymbols.AssignKeyword).apply(
                env.lookupVariable(RuleSymbols.IdKeyword).apply(
                    env.lookupVariable(RuleSymbols.NewVarName).crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.NothingKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals).crossCons((Flowable)Compound.nil),
            (Flowable)null, globals).forceAllSolutions();

        // The final post-statement, a GetFreeComObjectsCall on Id of NewVarName with FALSE, is not
        // forced; its stream becomes the method's result.
        return MUtils.the_sexecuting(RuleSymbols.AddPostStats, env.lookupVariable(RuleSymbols.StatementsControl)).apply(
            env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(
                env.lookupVariable(RuleSymbols.IdKeyword).apply(
                    env.lookupVariable(RuleSymbols.NewVarName).crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals).crossCons(
                        ((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals).crossCons((Flowable)Compound.nil),
            (Flowable)null, globals);
    }

    /// <summary>
    /// Requires exactly two arguments. The first is bound to VarName; the second must be a
    /// SegmentAtom, whose list is then searched.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp == Compound.nil) return KStream.theEmptyStream;
        frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
        exp = exp.cdr;
        // Fails on a single argument and on more than two.
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        return MatchSegmentElement(exp.car, frame, env, globals);
    }

    public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp is SegmentAtom)
            return MatchSegmentSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the search with an empty Code prefix, since the start and the end are both the head
    /// of the list.
    /// </summary>
    public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchSegmentItems(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans the list for an element matching the assignment pattern. Code is a SegmentAtom running
    /// from iseg to the current position, so it covers every element skipped before the match.
    /// </summary>
    public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame initialFrame = cframe;
        Flowable result = null;
        // The same SegmentAtom object is bound in the frame and later extended with setEnd, so the
        // binding follows the scan without being rebound.
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.Code, (Flowable)segment));
        while(exp != Compound.nil)
        {
            result = MatchFirstElement(exp, cframe, env, globals);
            if(result != KStream.theEmptyStream)
            {
                // After a match, promise label 5 lazily resumes the scan at exp.cdr from
                // initialFrame, which lacks this Code binding, so each later matching element
                // yields another solution.
                return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,
                5, new Object[]{exp, iseg, initialFrame, env, globals}));
            }
            exp = exp.cdr;
            segment.setEnd(exp);
        }
        // exp is nil at this point, so this call returns the empty stream, meaning no element
        // matched.
        return MatchFirstElement(exp, cframe, env, globals);
    }

    /// <summary>
    /// The element must match the Assign pattern; each resulting frame continues with label 4,
    /// which checks the elements after it.
    /// </summary>
    public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return KStream.theEmptyStream;
        return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,
        4, new Object[]{exp.cdr, env, globals}));
    }

    public Flowable MatchRestSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchSegmentRest(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Every element after the matched assignment must pass MatchElement. End is a SegmentAtom from
    /// iseg over the consumed elements, so on success it spans to the end of the list.
    /// </summary>
    public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Flowable result = null;
        Frame frame = cframe;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.End, (Flowable)segment));
        while(exp != Compound.nil)
        {
            // Elements are tested against frame, which lacks End; End is only in cframe, the frame
            // returned on success.
            result = MatchElement(exp.car, frame, env, globals);
            // exp is not nil here, so CompleteMatch returns the empty stream: one failing element
            // rejects the whole match.
            if(result == KStream.theEmptyStream)
                return CompleteMatch(exp, cframe, env, globals);
            exp = exp.cdr;
            // When an element matches in more than one way, the rest of the scan goes through call
            // label 3 for each frame. The new SegmentAtom built there again starts at iseg and
            // ends at the already advanced exp.
            if(!result.isSingletonStream())
            {
                return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,
                3, new Object[]{exp, iseg, env, globals}));
            }
            // For a singleton result, its one frame is carried on directly.
            frame = (Frame)result.getHead();
            segment.setEnd(exp);
        }
        return CompleteMatch(exp, cframe, env, globals);
    }

    public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchElementInterleaved(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only once the list is used up.
    /// </summary>
    public Flowable CompleteMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return cframe;
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// An element passes either as an RCommentStatement type or, through promise label 2, as an
    /// assignment of Nothing; the two alternatives are interleaved.
    /// </summary>
    public Flowable MatchElementInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame initialFrame = cframe;
        Flowable result = IsMatcherType(exp, cframe, env, globals);
        return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,
        2, new Object[]{exp, initialFrame, env, globals}));
    }

    public Flowable MatchWfeElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchWfeFunctor(exp, cframe, env, globals);
    }

    public Flowable IsMatcherType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if(!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) return KStream.theEmptyStream;
        return cframe;
    }

    /// <summary>
    /// Checks for an Assign form and passes its argument list on.
    /// </summary>
    public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.AssignKeyword);
        if(exp != null) return MatchWfeArguments(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument, the assignment target, is skipped without any check; exactly one more
    /// argument must follow it.
    /// </summary>
    public Flowable MatchWfeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return KStream.theEmptyStream;
        exp = exp.cdr;
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        return MatchWfeSecondFunctor(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// The assigned value must be a Nothing form with no arguments.
    /// </summary>
    public Flowable MatchWfeSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.NothingKeyword);
        if(exp != null) return CompleteWfeMatch(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable CompleteWfeMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return cframe;
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Pattern for the element to remove: Assign(Id(VarName), Nothing()), where Nothing takes no
    /// arguments and Assign has no further arguments.
    /// </summary>
    public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.AssignKeyword);
        if(exp != null) return MatchFunctorRest(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument is tested by MatchSecondFunctorArgs; the rest go through call label 1 for
    /// each resulting frame.
    /// </summary>
    public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return KStream.theEmptyStream;
        return MatchSecondFunctorArgs(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,
        1, new Object[]{exp.cdr, env, globals}));
    }

    /// <summary>
    /// Exactly one argument may remain.
    /// </summary>
    public Flowable MatchSingleFunctorArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        return MatchFunctorBody(exp.car, cframe, env, globals);
    }

    public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.NothingKeyword);
        if(exp != null) return CompleteFunctorMatch(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    public Flowable CompleteFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return cframe;
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first Assign argument must be an Id form.
    /// </summary>
    public Flowable MatchSecondFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeyword);
        if(exp != null) return CompleteSecondFunctorMatch(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The Id must have exactly one argument, and that argument must be equalp to the first value
    /// of VarName.
    /// </summary>
    public Flowable CompleteSecondFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp != Compound.nil && exp.cdr == Compound.nil
            && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
            return cframe;
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Passes Code appended with End to Segment. Code stops before the matched element and End
    /// starts after it, so the element is absent. For a list (a x c) with x matched, Code covers a
    /// and End covers c.
    /// </summary>
    public Flowable AppendRelationQuery(Environment env, Globals globals)
    {
        return env.lookupVariable(RuleSymbols.Segment).apply(
            env.lookupVariable(RuleSymbols.Code).crossAppend(
                env.lookupVariable(RuleSymbols.End).crossAppend((Flowable)Compound.nil)),
            (Flowable)null, globals);
    }

    /// <summary>
    /// Rejects any argument count other than two; the first argument is bound to VarName and the
    /// second to Code.
    /// </summary>
    public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp.Length() != 2) return KStream.theEmptyStream;
        frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
        exp = exp.cdr;
        frame = frame.addBinding(new Binding(RuleSymbols.Code, (Flowable)exp.car));
        return frame;
    }

    public Flowable LookupSegment(Environment env, Globals globals)
    {
        return env.lookupVariable(RuleSymbols.Code);
    }

    /// <summary>
    /// Accepts exactly one argument and binds it to VarName.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable)exp.car));
        return frame;
    }

    /// <summary>
    /// When ProcessingSubBody's head is FALSE, sends ClassAtom and FreeComObjClassVarAtom;
    /// otherwise sends SubAtom and FreeComObjLotalteFentom. VarName is passed in both cases.
    /// </summary>
    public Flowable SelectBranch(Environment env, Globals globals)
    {
        if(env.lookupVariable(RuleSymbols.ProcessingSubBody).getHead() == Globals.FALSE)
        {
            return MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(
                ((Sexp)CleanupAtoms.ClassAtom).crossCons(
                    ((Sexp)CleanupAtoms.FreeComObjClassVarAtom).crossCons(
                        env.lookupVariable(RuleSymbols.VarName).crossCons((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }
        return MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(
            ((Sexp)CleanupAtoms.SubAtom).crossCons(
                ((Sexp)CleanupAtoms.FreeComObjLotalteFentom).crossCons(
                    env.lookupVariable(RuleSymbols.VarName).crossCons((Flowable)Compound.nil))),
            (Flowable)null, globals);
    }

    /// <summary>
    /// The single argument must be a SetRef form.
    /// </summary>
    public Flowable BindFirstTerm(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        return MatchFirstTermFunctor(exp.car, frame, env, globals);
    }

    public Flowable MatchFirstTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.SetRef);
        if(exp != null) return MatchTermArguments(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// SetRef must have exactly two arguments: the first becomes ComObj, and the second is matched
    /// by MatchSchArgs with one EqualityMatchFunc.
    /// </summary>
    public Flowable MatchTermArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp == Compound.nil) return KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(RuleSymbols.ComObj, (Flowable)exp.car));
        exp = exp.cdr;
        if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
        // Each frame from MatchSchArgs is passed on through a SchMatcherInternalFunction built
        // over the same argument with a new EqualityMatchFunc list.
        return new MatchSchArgs().apply(
            new SchMatcherFuncList((SchMatcherFunc)new EqualityMatchFunc(env), (SchMatcherFuncList)null),
            exp.car, cframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(RuleSymbols.Sch,
                new SchMatcherFuncList((SchMatcherFunc)new EqualityMatchFunc(env), (SchMatcherFuncList)null),
                exp.car, env));
    }

    /// <summary>
    /// Resumes deferred work. Each label belongs to one GenericInternalFunction or GenericPromise
    /// created above, and state holds the values captured there in the same order. Unknown labels
    /// return null.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg)
    {
        Flowable result = null;
        switch(label)
        {
        case 6:
            // Labels 6 and 0 adjoin the head of arg, as a frame, to the closure's env, keep the
            // result in the static InternalFunction.addjoinresult, and then run the body.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = AppendRelationQuery(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 5:
            // The scan resumes one position after the matched element, keeping iseg as the start
            // of Code.
            result = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
        case 4:
            // arg is a frame from the Assign match, and state[0] is the list that follows that
            // element.
            result = MatchRestSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 3:
            // Continues the check of trailing elements with arg as the frame.
            result = MatchSegmentRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 2:
            result = MatchWfeElement((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 1:
            // Checks the remaining Assign arguments against the frame produced by the Id match.
            result = MatchSingleFunctorArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 0:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ExecuteRelationQuery(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        }
        return result;
    }
}
}
