/*
 * Implements a family of rule closures, chosen by closureid, that pattern-match their argument
 * list into binding frames and then compute a result in the closure's environment extended with a
 * matched frame. Each matcher step returns either a frame or a lazy stream of frames, and
 * KStream.theEmptyStream means no match. Multi-step matches chain through flatmap and interleave
 * callbacks that carry a label and a state array, which call routes back to the next method. The
 * most involved rule (id 2) searches a segment for a DefList form whose inner segment holds a
 * DefKeyword form naming the value bound to ItemName, then rebuilds the segment without that inner
 * form. TypeCheckMatcher and EqualityMatcher plug into MatchSchArgs to test one argument by type
 * and by equality with an earlier binding.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq
{

    [Serializable]
    public class SchemeMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which rule apply runs. Ids 0 to 3 have cases; any other value leaves matchresult
        /// null, so apply skips the failure block and returns null.
        /// </summary>
        public int
        closureid
         =
            0;

        /// <summary>
        /// globals is accepted but not stored; only cid and env (handed to the base constructor)
        /// are kept, which is why getcopy can pass null for it.
        /// </summary>
        public SchemeMatchClosure(int
        cid ,Environment env,
        Globals globals):
        base(env) {

            closureid = cid;

        }

        /// <summary>
        /// Body of rule 3: once the two-argument shape has matched, it yields Globals.FALSE
        /// whatever the bindings are.
        /// </summary>
        public Flowable
         ReturnFalse(Environment env,
         Globals globals){
        return Globals.FALSE;
        }

    /// <summary>
    /// Requires exactly two arguments, binding the first under RemovedFirstStat and the second
    /// under Statement; the frame itself is returned as the single solution. One or three arguments
    /// give the empty stream, which apply treats as no match.
    /// </summary>
    public Flowable
         BindPairArguments(Compound exp,
        Environment env,
        Globals globals){Frame
         closureframe3 = PairFrame.nil;
        if (exp.Length() == 2) {
            closureframe3 = closureframe3.addBinding(new Binding(Symbols.RemovedFirstStat,(Flowable)exp.car));
            exp = exp.cdr;
            closureframe3 = closureframe3.addBinding(new Binding(Symbols.Statement,(Flowable)exp.car));
            exp = exp.cdr;
            return closureframe3;
        } else {
            return KStream.theEmptyStream;
        }
        }

    /// <summary>
    /// Runs the rule picked by closureid. On a match, a normal call evaluates the rule body once in
    /// env adjoined with the first frame (getHead). When exp is CallXOperator, rules 0 and 2
    /// instead flatmap every frame through call labels 0 and 8, so all solutions are produced;
    /// rules 1 and 3 use only the first frame either way. env here is the inherited member, not a
    /// parameter.
    /// </summary>
    public override Flowable apply(Compound args,
         Flowable exp,
         Globals globals){

            Flowable vtoreturn = null;

            Flowable matchresult = null;

            switch (closureid) {

            // Rule 3: two arguments, result FALSE.
            case 3:  {

                    matchresult = BindPairArguments(args,env,globals);

                    if((Flowable)matchresult!=(Flowable)KStream.theEmptyStream){

                       vtoreturn = ReturnFalse(env.adjoin((Frame)matchresult.getHead()),globals);

                    }

                break;}

            // Rule 2: an IdKeyword form plus one more argument, handed to EvaluateMatch.
            case 2:  {

                    matchresult = ProcessExpressionList(args,env,globals);

                    if((Flowable)matchresult!=(Flowable)KStream.theEmptyStream){

                        // Outside CallXOperator only the head frame is used, and any further
                        // frames in the stream are never evaluated.
                        if((Flowable)exp!=(Flowable)Symbols.CallXOperator){

                            vtoreturn = EvaluateMatch(env.adjoin((Frame)matchresult.getHead()),globals);

                        }

                        else{

                            // Label 8 makes call adjoin each frame and run EvaluateMatch, so every
                            // match contributes its results to one stream.
                            vtoreturn = matchresult.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));

                        }

                    }

                break;}

            // Rule 1: two arguments, result is the value bound to PreCode, which is the second
            // argument.
            case 1:  {

                    matchresult = BindPatternArguments(args,env,globals);

                    if((Flowable)matchresult!=(Flowable)KStream.theEmptyStream){

                       vtoreturn = LookupMatchedValue(env.adjoin((Frame)matchresult.getHead()),globals);

                    }

                break;}

            // Rule 0: a first argument plus one more checked through TypeCheckMatcher; the body
            // just yields TRUE.
            case 0:  {

                    matchresult = MatchArgumentList(args,env,globals);

                    if((Flowable)matchresult!=(Flowable)KStream.theEmptyStream){

                        if((Flowable)exp!=(Flowable)Symbols.CallXOperator){

                            vtoreturn = ReturnTrue(env.adjoin((Frame)matchresult.getHead()),globals);

                        }

                        else{

                            vtoreturn = matchresult.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));

                        }

                    }

                break;}

            }

             // Failure handling shared by all four rules. Under CallXOperator a failed match is
             // zero solutions; otherwise a symbol exp is returned as itself and anything else
             // raises OutOfTheLanguageException.
             if((Flowable)matchresult==(Flowable)KStream.theEmptyStream){

                if((Flowable)exp==(Flowable)Symbols.CallXOperator){

                    vtoreturn = KStream.theEmptyStream;

                }

                else{

                    if((Flowable)exp is SymbolAtom){

                        vtoreturn = exp;

                    }

                    else{

                        throw new OutOfTheLanguageException(exp);

                    }

                }

            }

            return vtoreturn;
        }

    /// <summary>
    /// Rule 2's matcher. The first argument must pass WfeHelper.wfeFunctorCheckExpression for
    /// IdKeyword with one operand, bound to ItemName; label 7 then requires exactly one further
    /// argument, bound to PreCode. Example: args ((IdKeyword x) body) give ItemName=x and
    /// PreCode=body, while ((IdKeyword x)) fails in BindSingleArgument. An empty argument list
    /// fails at once.
    /// </summary>
    public Flowable
         ProcessExpressionList(Compound exp,
        Environment env,
        Globals globals){Frame
         closureframe5 = PairFrame.nil;
        if (exp !=
        Compound.nil) {
            Flowable
            matchresult = MatchFunctorArguments(exp.car,
            closureframe5,
            env,
            globals);
            // State holds the remaining arguments, env and globals in the order call label 7
            // unpacks them.
            return
            matchresult.flatmap(new
            GenericInternalFunction(this ,7,new
            object[]
            {exp.cdr,
            env ,
            globals}))
            ;
        } else {
            return
            KStream.theEmptyStream;
        }
        }

    /// <summary>
    /// The test (exp == nil || exp.cdr != nil) == false holds only for a one-element list: () and
    /// (a b) fail, while (a) binds a under PreCode in the incoming frame.
    /// </summary>
    public Flowable
         BindSingleArgument(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){if((exp==Compound.nil||exp.cdr!=Compound.nil)==false){
        cframe = cframe.addBinding(new
        Binding(Symbols.PreCode ,
        exp.car));
        return
        cframe;}
        else{return KStream.theEmptyStream;}}


    /// <summary>
    /// Rule 2's body, reached from apply and from call label 8; it adds nothing beyond
    /// ExecuteMatchRule.
    /// </summary>
    public Flowable
         EvaluateMatch(Environment env,
        Globals
        globals){return
        ExecuteMatchRule(env,
        globals);}


    /// <summary>
    /// Takes the first value bound to PreCode and tries two alternatives in order. If it is a
    /// SegmentAtom containing the target form, SolveConstraints rebuilds the segment; otherwise
    /// BindMatchedExpression binds it under Other and ReadMatchResult returns it unchanged. Only
    /// the head of the segment search is used, so when several split points match, the earliest one
    /// found wins.
    /// </summary>
    public Flowable
         ExecuteMatchRule(Environment env,
        Globals
        globals){Sexp
         matchedvalue =
        env.lookupVariable(Symbols.PreCode).getHead();

        Flowable
        closuretmp;
        Frame
        closureframe5=PairFrame.nil;
        if( (closuretmp=MatchSegmentAtom(matchedvalue,
        closureframe5,
        env,
        globals))
        !=KStream.theEmptyStream )
        {

            // The adjoined frame supplies S1, Mods, D1, VName, Type, Init, D2 and S2 to
            // SolveConstraints; ItemName is already in env from apply.
            env = env.adjoin((Frame)closuretmp.getHead());
            return
            SolveConstraints(env,
            globals);
        }
        else{if( (closuretmp=BindMatchedExpression(matchedvalue,
        PairFrame.nil,
        env,
        globals))
        !=KStream.theEmptyStream )
        {

            // Non-segment values, and segments where the search found nothing, reach this branch
            // and are returned as they are.
            env = env.adjoin((Frame)closuretmp.getHead());
            return
            ReadMatchResult(env,
            globals);
        }
        else{throw new
        OutOfTheLanguageException((Flowable)RuleConstants.MatchCaseFlag);}}
        }


    public Flowable
         ReadMatchResult(Environment env,
        Globals
        globals)
        {
        // Both outcomes set DeclRemovedFlag to TRUE before returning; forceAllSolutions forces the
        // stream setVariable returns.
        env.setVariable(Symbols.DeclRemovedFlag ,
        Globals.TRUE).forceAllSolutions();

        return
        env.lookupVariable(Symbols.Other);
        }


    public Flowable
         BindMatchedExpression(Sexp expr,
        Frame cframe,
        Environment env,
        Globals
        globals){cframe = cframe.addBinding(new
        Binding(Symbols.Other ,
        expr));
        return
        cframe;}


    /// <summary>
    /// Builds the replacement for the matched outer form. DefResult first holds Segment applied to
    /// no arguments. The inner items before and after the matched DefKeyword form (D1 and D2) are
    /// joined and measured with SegmentLength; if the GreaterThan test against ZeroValue yields
    /// FALSE, DefResult keeps its first value, otherwise it becomes DefList applied to Mods and the
    /// joined items. Example: inner (p k q) with k matched gives D1=(p), D2=(q), so DefList gets
    /// Mods and (p q); with inner (k) both are empty and DefResult keeps its first value.
    /// </summary>
    public Flowable
         SolveConstraints(Environment env,
        Globals
        globals){env.setVariable(Symbols.DeclRemovedFlag ,
        Globals.TRUE).forceAllSolutions();

        ((Sexp)env.defineVariable(Symbols.DefResult ,
        env.lookupVariable(Symbols.Segment).apply(Compound.nil ,(Flowable)null,globals))).forceAllSolutions();

        ((env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.D1).crossAppend(env.lookupVariable(Symbols.D2).crossAppend(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(((Sexp)RuleConstants.ZeroValue).crossCons(Compound.nil)),(Flowable)null,globals).getHead() ==
        Globals.FALSE) ?
        Globals.TRUE :
        env.setVariable(Symbols.DefResult ,
        env.lookupVariable(Symbols.DefList).apply(env.lookupVariable(Symbols.Mods).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.D1).crossAppend(env.lookupVariable(Symbols.D2).crossAppend(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals))).forceAllSolutions();

        // Result is Segment applied to S1, DefResult and S2 in that order, so items before and
        // after the matched outer form stay around the replacement.
        return
        env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.DefResult).crossAppend(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),(Flowable)null,globals);

    }


    /// <summary>
    /// Accepts exp only when wfeFunctorCheckExpression returns non-null for IdKeyword; the operands
    /// of the returned form then go to BindSingleOperand.
    /// </summary>
    public Flowable
         MatchFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals
        globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdKeyword))!=null){
        return BindSingleOperand(((Compound)(exp)).cdr,cframe,env,globals);

        }else{return KStream.theEmptyStream;}}

    /// <summary>
    /// Same one-element rule as BindSingleArgument, binding the operand under ItemName instead.
    /// </summary>
    public Flowable
         BindSingleOperand(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){if((exp==Compound.nil||exp.cdr!=Compound.nil)==false){
        cframe = cframe.addBinding(new
        Binding(Symbols.ItemName ,
        exp.car));
        return
        cframe;}
        else{return KStream.theEmptyStream;}}

    /// <summary>
    /// Non-segment values fail immediately; a SegmentAtom is searched through its segmentValue
    /// list.
    /// </summary>
    public Flowable
         MatchSegmentAtom(Sexp exp,
        Frame cframe,
        Environment env,
        Globals globals){if(((exp)
        is
        SegmentAtom)){
        return
        MatchSegmentList(((SegmentAtom)(exp)).segmentValue(),cframe,env,globals);}
        else{
        return
        KStream.theEmptyStream;}}

    /// <summary>
    /// Starts the split search with the whole list as both cursor and segment start.
    /// </summary>
    public Flowable
         MatchSegmentList(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){return MatchSegmentWithRest(exp,
        exp,
        cframe,
        env,
        globals);}


    /// <summary>
    /// Tries each split point of the list in turn. S1 is a SegmentAtom from iseg up to the cursor
    /// exp, the items skipped so far. At the first position where MatchFirstElement succeeds, its
    /// stream is returned interleaved with a label 6 promise that restarts one item later, so later
    /// splits are explored only when more solutions are demanded. Example: for (a b c) with only b
    /// matching, a fails, the end moves to b, b succeeds with S1=(a), and the promise later tries c
    /// with a new S1=(a b).
    /// </summary>
    public Flowable
         MatchSegmentWithRest(Compound exp,
        Compound iseg,
        Frame cframe,
        Environment env,
        Globals
        globals){
            // Saved so the label 6 restart begins from the frame without this call's S1 binding.
            Frame
            originalframe = cframe;
            Flowable
            closuretmp=null;
            SegmentAtom
            subsegment = new
            SegmentAtom(iseg ,
            exp);
            cframe = cframe.addBinding(new
            Binding(Symbols.S1 ,
            subsegment));
            while (exp !=
            Compound.nil) {
                if( (closuretmp=MatchFirstElement(exp,
                cframe,
                env,
                globals))
                !=KStream.theEmptyStream )
                {


                return
                closuretmp.interleave(new
                GenericPromise(this ,6,new
                object[]
                {exp,
                iseg ,
                originalframe,
                env,
                globals}))
                ;
                }
                // On a miss, advance the cursor and move subsegment's end with it rather than
                // adding a new binding.
                exp = exp.cdr;
                subsegment.setEnd(exp);
            }

            // Reached only when no position matched; exp is nil here, so this returns the empty
            // stream.
            return
            MatchFirstElement(exp,
            cframe,
            env,
            globals);

    }

    /// <summary>
    /// Matches the item at the cursor against the outer form pattern; on success label 5 binds the
    /// items after it under S2. An empty list gives no match.
    /// </summary>
    public Flowable
         MatchFirstElement(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){
            if (exp !=
            Compound.nil) {
            return
            MatchPrefixFunctor(exp.car,
            cframe,
            env,
            globals).flatmap(new
            GenericInternalFunction(this ,5,new
            object[]
            {exp.cdr,
            env ,
            globals}))
            ;

            } else {
            return
            KStream.theEmptyStream;
            }
        }

    public Flowable
         BindSegmentHead(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){return BindSegmentTail(exp,
        exp,
        cframe,
        env,
        globals);}


    /// <summary>
    /// S2 covers every item after the matched one, up to the end of the list.
    /// </summary>
    public Flowable
         BindSegmentTail(Compound exp,
        Compound iseg,
        Frame cframe,
        Environment env,
        Globals
        globals){return cframe = cframe.addBinding(new
        Binding(Symbols.S2 ,
        new
        SegmentAtom(exp ,Compound.nil)));}

    /// <summary>
    /// The cursor item must be a DefList form; its operands go to MatchTwoElementForm.
    /// </summary>
    public Flowable
         MatchPrefixFunctor(Sexp exp,Frame cframe,Environment env,Globals
        globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DefList))!=null){
        return MatchTwoElementForm(((Compound)(exp)).cdr,cframe,env,globals);

        }else{return KStream.theEmptyStream;}}

    /// <summary>
    /// Requires exactly two operands: the first is bound under Mods and the second must be a
    /// SegmentAtom searched for the inner form. Zero, one or three operands give the empty stream.
    /// </summary>
    public Flowable
         MatchTwoElementForm(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){if((exp==Compound.nil)==false){
        cframe = cframe.addBinding(new
        Binding(Symbols.Mods ,
        exp.car));
        exp = exp.cdr;}
        else{
        return
        KStream.theEmptyStream;}

        if((exp==Compound.nil||exp.cdr!=Compound.nil)==false){
        return
        MatchSegmentElement(exp.car,cframe,env,globals);

        }else{return KStream.theEmptyStream;}}

    public Flowable
         MatchSegmentElement(Sexp exp,
        Frame cframe,
        Environment env,
        Globals globals){if(((exp)
        is
        SegmentAtom)){
        return
        MatchSegmentSequence(((SegmentAtom)(exp)).segmentValue(),cframe,env,globals);}
        else{
        return
        KStream.theEmptyStream;}}

    public Flowable
         MatchSegmentSequence(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){return MatchSegmentInterleave(exp,
        exp,
        cframe,
        env,
        globals);}

    /// <summary>
    /// Same split search as MatchSegmentWithRest one level down: D1 holds inner items before the
    /// cursor, MatchElementsSequence is the per-position test, and the label 4 promise resumes one
    /// item later from the saved frame.
    /// </summary>
    public Flowable
         MatchSegmentInterleave(Compound exp,
        Compound iseg,
        Frame cframe,
        Environment env,
        Globals
        globals){
            Frame
            originalframe = cframe;
            Flowable
            closuretmp=null;
            SegmentAtom
            subsegment = new
            SegmentAtom(iseg ,
            exp);
            cframe = cframe.addBinding(new
            Binding(Symbols.D1 ,
            subsegment));
            while (exp !=
            Compound.nil) {
                if( (closuretmp=MatchElementsSequence(exp,
                cframe,
                env,
                globals))
                !=KStream.theEmptyStream )
                {


                return
                closuretmp.interleave(new
                GenericPromise(this ,4,new
                object[]
                {exp,
                iseg ,
                originalframe,
                env,
                globals}))
                ;
                }
                exp = exp.cdr;
                subsegment.setEnd(exp);
            }

            return
            MatchElementsSequence(exp,
            cframe,
            env,
            globals);

    }

    /// <summary>
    /// On a match at the cursor, label 3 binds the inner items after it under D2.
    /// </summary>
    public Flowable
         MatchElementsSequence(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){
            if (exp !=
            Compound.nil) {
            return
            MatchListFunctor(exp.car,
            cframe,
            env,
            globals).flatmap(new
            GenericInternalFunction(this ,3,new
            object[]
            {exp.cdr,
            env ,
            globals}))
            ;

            } else {
            return
            KStream.theEmptyStream;
            }
        }

    public Flowable
         BindTailSegmentMatch(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){return BindTailSegment(exp,
        exp,
        cframe,
        env,
        globals);}


    /// <summary>
    /// D2 covers every inner item after the matched one, up to the end.
    /// </summary>
    public Flowable
         BindTailSegment(Compound exp,
        Compound iseg,
        Frame cframe,
        Environment env,
        Globals
        globals){return cframe = cframe.addBinding(new
        Binding(Symbols.D2 ,
        new
        SegmentAtom(exp ,Compound.nil)));}

    /// <summary>
    /// The inner item must be a DefKeyword form; its operands go to MatchListItems.
    /// </summary>
    public Flowable
         MatchListFunctor(Sexp exp,Frame cframe,Environment env,Globals
        globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DefKeyword))!=null){
        return MatchListItems(((Compound)(exp)).cdr,cframe,env,globals);

        }else{return KStream.theEmptyStream;}}

    /// <summary>
    /// The first operand is bound under VName and kept only if ApplyMatchResult's EqualP test
    /// against ItemName passes; label 2 then needs at least one more operand, bound under Type,
    /// with the rest under Init. Example: (DefKeyword x T a b) with ItemName=x binds VName=x,
    /// Type=T, Init=(a b); (DefKeyword y T) fails the test, and (DefKeyword x) fails in
    /// BindFirstElement.
    /// </summary>
    public Flowable
         MatchListItems(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){if((exp!=Compound.nil)==true){
        return
        ApplyMatchResult(BindMatchInput(exp.car,
        cframe,
        env,
        globals),
        env,
        globals).flatmap(new
        GenericInternalFunction(this ,2,new
        object[]
        {exp.cdr,
        env ,
        globals}))
        ;}
        else{
        return
        KStream.theEmptyStream;}}

    public Flowable
         BindFirstElement(Compound exp,
        Frame cframe,
        Environment env,
        Globals
        globals){if((exp!=Compound.nil)==true){
        cframe = cframe.addBinding(new
        Binding(Symbols.Type ,
        exp.car));
        exp = exp.cdr;}
        else{
        return
        KStream.theEmptyStream;}
        // Init holds whatever follows Type, possibly nothing.
        return
        BindRemainingSegment(exp,
        exp,
        cframe,
        env,
        globals);}

    public Flowable
         BindRemainingSegment(Compound exp,
        Compound iseg,
        Frame cframe,
        Environment env,
        Globals
        globals){return cframe = cframe.addBinding(new
        Binding(Symbols.Init ,
        new
        SegmentAtom(exp ,Compound.nil)));}

    /// <summary>
    /// Filters a frame by running the EqualP test in env extended with it. The empty stream passes
    /// through; a test with no solutions or a single FALSE rejects the frame, and a single
    /// non-FALSE value keeps it. When the test yields several solutions, label 1 returns the frame
    /// once per non-FALSE solution, so two truthy solutions keep it twice.
    /// </summary>
    public Flowable
         ApplyMatchResult(Flowable matchresult,Environment env,Globals
        globals){if((matchresult!=KStream.theEmptyStream)==false){
            return
            KStream.theEmptyStream;

        }else{Flowable
        closuretmp=null;



        // matchresult is cast to Frame, so a non-empty input must be a single frame, as
        // BindMatchInput returns.
        if((closuretmp=ApplyMatchFunction(env.adjoin((Frame)matchresult),globals))==KStream.theEmptyStream){






            return
            KStream.theEmptyStream;
        }

        if((closuretmp.isSingletonStream())==false){


            return
            closuretmp.flatmap(new
            GenericInternalFunction(this ,1,new
            object[]
            {matchresult}))
            ;

        } else if((closuretmp!=Globals.FALSE)==false){
        return
        KStream.theEmptyStream;}else{





            return
            matchresult;}


}
    }

    /// <summary>
    /// Calls the function bound to EqualP with the list (VName ItemName), both looked up in the
    /// adjoined environment.
    /// </summary>
    public Flowable
         ApplyMatchFunction(Environment env,
        Globals
        globals){return
        env.lookupVariable(Symbols.EqualP).apply(env.lookupVariable(Symbols.VName).crossCons(env.lookupVariable(Symbols.ItemName).crossCons(Compound.nil)),(Flowable)null,globals);}

    public Flowable
         BindMatchInput(Sexp exp,Frame cframe,Environment env,Globals
        globals){cframe = cframe.addBinding(new
        Binding(Symbols.VName ,
        exp));
        return
        cframe;}

    /// <summary>
    /// Rule 1's matcher: exactly two arguments, bound under El and PreCode; other counts give the
    /// empty stream.
    /// </summary>
    public Flowable
         BindPatternArguments(Compound exp,
        Environment env,
        Globals globals){Frame
         closureframe1 = PairFrame.nil;
        if(((exp)
        .Length()
        ==
        2)){

        closureframe1 = closureframe1.addBinding(new
        Binding(Symbols.El ,
        exp.car));
        exp = exp.cdr;

        closureframe1 = closureframe1.addBinding(new
        Binding(Symbols.PreCode ,
        exp.car));
        exp = exp.cdr;
        return
        closureframe1;}
        else{
        return
        KStream.theEmptyStream;}}

    public Flowable
         LookupMatchedValue(Environment env,
        Globals
        globals){return
        env.lookupVariable(Symbols.PreCode);}

    /// <summary>
    /// Rule 0's matcher. The first argument is bound under RefKeyword, then exactly one more
    /// argument goes to MatchSchArgs with a TypeCheckMatcher, and the resulting frames continue
    /// through a SchMatcherInternalFunction tagged Sch1. No arguments, one, or more than two give
    /// the empty stream.
    /// </summary>
    public Flowable
         MatchArgumentList(Compound exp,
        Environment env,
        Globals
        globals){Frame
         closureframe0 = PairFrame.nil;
        if((exp==Compound.nil)==false){
        closureframe0 = closureframe0.addBinding(new
        Binding(Symbols.RefKeyword ,
        exp.car));
        exp = exp.cdr;}
        else{
        return
        KStream.theEmptyStream;}

        if((exp==Compound.nil||exp.cdr!=Compound.nil)==false){
        return
        new
        MatchSchArgs().apply(new
        SchMatcherFuncList(new
        TypeCheckMatcher(env)
        ,null),exp.car ,closureframe0,env ,globals).flatmap(new
        SchMatcherInternalFunction(Symbols.Sch1 ,new
        SchMatcherFuncList(new
        TypeCheckMatcher(env)
        ,null),exp.car ,env));

        }else{return KStream.theEmptyStream;}}

    public Flowable
         ReturnTrue(Environment env,
        Globals
        globals){return
        Globals.TRUE;}

    /// <summary>
    /// Continuation dispatcher for the flatmap and interleave callbacks built above. label is the
    /// number given to GenericInternalFunction or GenericPromise, and state is its object array,
    /// unpacked in the order it was built. arg is the current stream element, a frame or, for label
    /// 1, an EqualP result; labels 4 and 6 ignore it. An unknown label returns null.
    /// </summary>
    public override Flowable call(int label,
         object[] state,
         Sexp arg){

            Flowable vtoreturn = null;

            switch (label) {

            case 8:  {

                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult before use, so each such call overwrites the
                    // value there.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    vtoreturn = EvaluateMatch(InternalFunction.addjoinresult,(Globals)state[0]);

                break;}

            case 7:  {

                    vtoreturn = BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

                break;}

            case 6:  {

                    // Restarts the outer split search one item past the position that matched,
                    // from the frame saved before S1 was bound.
                    vtoreturn = MatchSegmentWithRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);

                break;}

            case 5:  {

                    vtoreturn = BindSegmentHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

                break;}

            case 4:  {

                    vtoreturn = MatchSegmentInterleave(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);

                break;}

            case 3:  {

                    vtoreturn = BindTailSegmentMatch((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

                break;}

            case 2:  {

                    vtoreturn = BindFirstElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);

                break;}

            case 1:  {

                    // ApplyMatchResult's per-solution filter: state[0] is the frame under test and
                    // arg one EqualP solution.
                    if((Flowable)arg!=(Flowable)Globals.FALSE){

                        vtoreturn = (Flowable)state[0];

                    }

                    else{

                        return KStream.theEmptyStream;

                    }

                break;}

            case 0:  {

                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    vtoreturn = ReturnTrue(InternalFunction.addjoinresult,(Globals)state[0]);

                break;}

            }

            return vtoreturn;
        }

    /// <summary>
    /// The copy keeps closureid but takes the supplied environment; globals is passed as null,
    /// which the constructor ignores.
    /// </summary>
    public override ClosureAtom
         getcopy(Environment env){return new SchemeMatchClosure(closureid,env,null);}



        [Serializable]
        public class
        EqualityMatcher
        :
        SchMatcherFunc {
            private Environment env = null;
            public EqualityMatcher(Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Accepts exp only when it is equalp to the first value of the frame's RefKeyword
            /// binding, returning the frame unchanged; otherwise no match.
            /// </summary>
            public override Flowable
             match(Sexp exp,
            Frame cframe,
            Environment env,
            Globals
            globals){if(cframe.getBinding(Symbols.RefKeyword).firstValue().equalp(exp)==false){
        return
        KStream.theEmptyStream;}
        return
        cframe;}


        }


        [Serializable]
        public class
        TypeCheckMatcher
        :
        SchMatcherFunc {
            private Environment env = null;
            public TypeCheckMatcher(Environment e)
            {
                env = e;
            }

        /// <summary>
        /// Rejects exp unless AMHelper.isType accepts it for RefParamByRef; a passing frame goes
        /// through label 0 to MatchWithSchema, which adds the EqualityMatcher check on top.
        /// </summary>
        public Flowable
         MatchTypedExpression(Sexp exp,Frame cframe,Environment env,Globals
        globals){if(AMHelper.isType(Symbols.RefParamByRef ,exp,env,
        globals)==false){
            return
            KStream.theEmptyStream;

        }
        return
        cframe.flatmap(new
        GenericInternalFunction(this ,0,new
        object[]
        {exp ,env,
        globals}));}

        /// <summary>
        /// Runs MatchSchArgs again with an EqualityMatcher and continues the frames through a
        /// SchMatcherInternalFunction tagged Sch2.
        /// </summary>
        public Flowable
         MatchWithSchema(Sexp exp,Frame cframe,Environment env,Globals
        globals){return
        new
        MatchSchArgs().apply(new
        SchMatcherFuncList(new
        EqualityMatcher(env)
        ,null),exp ,cframe,env,
        globals).flatmap(new
        SchMatcherInternalFunction(Symbols.Sch2 ,new
        SchMatcherFuncList(new
        EqualityMatcher(env)
        ,null),exp ,env));}

            /// <summary>
            /// Only label 0 is handled, with arg the frame produced by cframe.flatmap; any other
            /// label returns null.
            /// </summary>
            public override Flowable
             call(int label,
            object[] state,
            Sexp arg){Flowable
            vtoreturn = null;
            if(label==0){
                vtoreturn = MatchWithSchema((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            }
            return
            vtoreturn;}

            /// <summary>
            /// SchMatcherFunc entry point; all work happens in MatchTypedExpression.
            /// </summary>
            public override Flowable
             match(Sexp exp,
            Frame cframe,
            Environment env,
            Globals
            globals){return
            MatchTypedExpression(exp,cframe,env,globals);}
        }
    }
}
