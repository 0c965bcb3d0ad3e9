/*
 * Pattern-matching steps for a closure form: each method takes an expression and the current
 * binding frame, and returns either a frame (sometimes with new bindings) on success or
 * KStream.theEmptyStream on failure, so a Frame serves as a one-element result stream. Functor
 * matches call WfeHelper.wfeFunctorCheckExpression with a keyword type, then a follow-up method
 * checks the argument list; string matches first turn a StringAtom into a character list.
 * Multi-part matches pass the frame through a sequence of sub-matches, looping while each step
 * yields one frame and handing the rest to flatmap once a step yields several. ResolveMatchResult2
 * then filters a successful match by looking up KeywordSymbols.GenerateCsharp in the environment
 * extended with the matched frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures11{
    public partial class ClosureFormEvaluator:ClosureAtom
    {
        public Flowable DefineMatch(Sexp exp, Frame cframe, Environment env,Globals globals){
            return UnwrapFunctorBody(exp,cframe,env,globals);
        }
        public Flowable DefineAlternative(Sexp exp, Frame cframe, Environment env,Globals globals){
            return UnwrapFunctorBodyAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the expression is equalp to
        /// VisualBasicAliasTable.OneValue; no binding is added.
        /// </summary>
        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env,Globals globals){
            if(!exp.equalp((Sexp)VisualBasicAliasTable.OneValue)){
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchFirstKeyword, but against VisualBasicAliasTable.ZeroValue.
        /// </summary>
        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env,Globals globals){
            if(!exp.equalp((Sexp)VisualBasicAliasTable.ZeroValue)){
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable UnwrapFunctorBody(Sexp exp, Frame cframe, Environment env,Globals globals){
            // The assignment replaces exp with the checked functor form. Only when that is
            // non-null does the cast to Compound hold, and its cdr, the argument list, is passed
            // on.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.IdType))!=null){
                return ProcessFunctorBody(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessFunctorBody(Compound exp, Frame cframe, Environment env,Globals globals){
            // Accepts an argument list of exactly one element equal to VbBinaryCompareMemberName:
            // (m) matches, () fails the nil test and (m x) fails because its cdr is not nil. The
            // nil test comes first, so car is never read from an empty list.
            if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp((Sexp)VisualBasicAliasTable.VbBinaryCompareMemberName))){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapFunctorBodyAlt(Sexp exp, Frame cframe, Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.IdType))!=null){
                return ProcessFunctorBodyAlt(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessFunctorBodyAlt(Compound exp, Frame cframe, Environment env,Globals globals){
            // Same one-element test as ProcessFunctorBody, but the element must equal
            // VbTextCompareMemberName.
            if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp((Sexp)VisualBasicAliasTable.VbTextCompareMemberName))){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapStringAtom(Sexp exp, Frame cframe, Environment env,Globals globals){
            if (exp is StringAtom){
                // The string is matched as a list of characters, so the length and content checks
                // below work on list cells.
                return ProcessStringChars(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessStringChars(Compound exp, Frame cframe, Environment env,Globals globals){
            // Matches only a one-character string whose character equals SingleQuoteChar. An empty
            // string gives nil, and a two-character string leaves a non-nil cdr, so both fail.
            if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp((Sexp)VisualBasicAliasTable.SingleQuoteChar))){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters a match result: a failed match stays failed, and a successful frame is kept or
        /// dropped depending on what the environment, extended with that frame, holds for
        /// KeywordSymbols.GenerateCsharp.
        /// </summary>
        public Flowable ResolveMatchResult2(Flowable matchresult, Environment env,Globals globals){
            {
                Flowable perfmatchres=null;
                if (matchresult==KStream.theEmptyStream){
                    return KStream.theEmptyStream;
                }
                // adjoin puts the matched frame in front of env, so the lookup sees the match's
                // bindings before outer ones.
                perfmatchres=LookupOuterEnvironment(env.adjoin((Frame)matchresult),globals);
                if (perfmatchres==KStream.theEmptyStream){
                    perfmatchres=KStream.theEmptyStream;
                }
                else{
                    // With a single lookup result, a result equal to Globals.FALSE rejects the
                    // match. Any other value keeps matchresult itself, not the looked-up value.
                    if(perfmatchres.isSingletonStream()){
                        perfmatchres =(perfmatchres==Globals.FALSE) ? KStream.theEmptyStream : matchresult;
                    }
                    else{
                        // With several lookup results, flatmap passes each one to a
                        // GenericInternalFunction whose argument array captures matchresult, so
                        // the outcome combines one answer per result.
                        perfmatchres=perfmatchres.flatmap(new GenericInternalFunction(this,19,new object[]{matchresult}));
                    }
                }
                return perfmatchres;
            }
        }
        public Flowable LookupOuterEnvironment(Environment env,Globals globals){
            // The lookup runs in whatever environment the caller passes; ResolveMatchResult2
            // passes one that already includes the match frame.
            return env.lookupVariable(KeywordSymbols.GenerateCsharp);
        }
        public Flowable AddSourceBinding(Sexp exp, Frame cframe, Environment env,Globals globals){
            // addBinding's return value carries the new binding, so it is assigned back to cframe
            // and returned. The whole expression is bound under KeywordSymbols.P1.
            cframe=cframe.addBinding(new Binding(KeywordSymbols.P1,(Flowable)exp));
            return cframe;
        }
        public Flowable UnwrapFunctorBodyThird(Sexp exp, Frame cframe, Environment env,Globals globals){
            // Requires a ParamListType functor; its argument list goes to BindFirstTwoArguments.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.ParamListType))!=null){
                return BindFirstTwoArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least two arguments: the first is bound under P1 and the second under P2, and
        /// the rest are matched as a sequence. With (a b d1 d2), a and b are bound and (d1 d2) goes
        /// to EvaluateSequence. With (a) or (), the match fails before any sequence work.
        /// </summary>
        public Flowable BindFirstTwoArguments(Compound exp, Frame cframe, Environment env,Globals globals){
            if(exp!=Compound.nil){
                cframe=cframe.addBinding(new Binding(KeywordSymbols.P1,(Flowable)((Compound)exp).car));
                exp=((Compound)exp).cdr;
            }
            else{
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil){
                cframe=cframe.addBinding(new Binding(KeywordSymbols.P2,(Flowable)((Compound)exp).car));
                exp=((Compound)exp).cdr;
            }
            else{
                return KStream.theEmptyStream;
            }
            // The rest of the list is passed twice: once as the cursor the loop advances and once
            // as iseg, which is kept for the flatmap continuation.
            return EvaluateSequence(exp,exp,cframe,env,globals);
        }
        public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals){
            {
                Flowable val=null;
                Frame newcframe=cframe;
                while(exp!=Compound.nil){
                    if((val=EvaluateHead(((Compound)exp).car,newcframe,env,globals))!=KStream.theEmptyStream){
                        exp=((Compound)exp).cdr;
                        // A one-frame result is unpacked with getHead and the loop goes on with
                        // it, so the common single-answer case needs no stream plumbing.
                        if(val.isSingletonStream()){
                            newcframe=(Frame)val.getHead();
                            continue;
                        }
                        else{
                            // A multi-frame result ends the loop. exp has already been advanced,
                            // so the continuation gets only the items not yet matched, together
                            // with iseg and the environment.
                            return val.flatmap(new GenericInternalFunction(this,18,new object[]{exp, iseg, env,globals}));
                        }
                    }
                    else{
                        // The loop condition held, so exp is still non-nil here and this call
                        // always yields the empty stream: one failed item fails the whole
                        // sequence.
                        return ReturnFrameIfEmpty(exp,cframe,env,globals);
                    }
                }
                // Reached after every item matched. exp is nil, so ReturnFrameIfEmpty returns the
                // frame it is given.
                return ReturnFrameIfEmpty(exp,cframe,env,globals);
            }
        }
        public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env,Globals globals){
            return UnwrapFunctorEmpty(exp,cframe,env,globals);
        }
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env,Globals globals){
            if (exp==Compound.nil){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapFunctorEmpty(Sexp exp, Frame cframe, Environment env,Globals globals){
            // Each sequence item must be a DefaultValueType functor with no arguments; a form with
            // any argument fails in ReturnFrameIfNil.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.DefaultValueType))!=null){
                return ReturnFrameIfNil(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env,Globals globals){
            if (exp==Compound.nil){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapFunctorBodyFourth(Sexp exp, Frame cframe, Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.ParamListType))!=null){
                return BindArgumentsThenEvaluate(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument under P1, matches the second through EvaluateWithContinuation,
        /// and flatmaps each resulting frame with a continuation that holds the arguments after the
        /// second. An empty or one-element list fails, while three or more elements are allowed and
        /// their tail travels in the continuation.
        /// </summary>
        public Flowable BindArgumentsThenEvaluate(Compound exp, Frame cframe, Environment env,Globals globals){
            if(exp!=Compound.nil){
                cframe=cframe.addBinding(new Binding(KeywordSymbols.P1,(Flowable)((Compound)exp).car));
                exp=((Compound)exp).cdr;
            }
            else{
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil){
                Flowable val=EvaluateWithContinuation(((Compound)exp).car,cframe,env,globals);
                return val.flatmap(new GenericInternalFunction(this,17,new object[]{((Compound)exp).cdr, env,globals}));             
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessFormsAlias(Compound exp, Frame cframe, Environment env,Globals globals){
         return EvaluateSequenceCollect(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Uses the same frame-passing loop as EvaluateSequence, but each item goes through
        /// EvaluateExpression2, failure goes through ReturnFrameIfNilAlt, and a multi-frame step
        /// uses its own continuation.
        /// </summary>
        public Flowable EvaluateSequenceCollect(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals){
            {
                Flowable val=null;
                Frame newcframe=cframe;
                while(exp!=Compound.nil){
                    if((val=EvaluateExpression2(((Compound)exp).car,newcframe,env,globals))!=KStream.theEmptyStream){
                        exp=((Compound)exp).cdr;
                        if(val.isSingletonStream()){
                            newcframe=(Frame)val.getHead();
                            continue;
                        }
                        else{
                            return val.flatmap(new GenericInternalFunction(this,16,new object[]{exp, iseg, env,globals}));
                        }
                    }
                    else{
                        // exp is non-nil here, so this always gives the empty stream and ends the
                        // sequence with a failure.
                        return ReturnFrameIfNilAlt(exp,cframe,env,globals);
                    }
                }
                return ReturnFrameIfNilAlt(exp,cframe,env,globals);
            }
        }
        public Flowable EvaluateExpression2(Sexp exp, Frame cframe, Environment env,Globals globals){
            return UnwrapFunctorEmptyAlt(exp,cframe,env,globals);
        }
        public Flowable ReturnFrameIfNilAlt(Compound exp, Frame cframe, Environment env,Globals globals){
            if (exp==Compound.nil){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapFunctorEmptyAlt(Sexp exp, Frame cframe, Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KeywordSymbols.DefaultValueType))!=null){
                return ReturnFrameIfNilTwo(((Compound)exp).cdr,cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable ReturnFrameIfNilTwo(Compound exp, Frame cframe, Environment env,Globals globals){
            if (exp==Compound.nil){
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateWithContinuation(Sexp exp, Frame cframe, Environment env,Globals globals){
            {
                Flowable matchresult=null;
                matchresult=InterleaveWithPromise(exp,cframe,env,globals);
                // Each frame from the interleaved match is passed through flatmap to a
                // continuation that captures the original expression, the environment and globals.
                return matchresult.flatmap(new GenericInternalFunction(this,15,new object[]{exp, env, globals}));
            }
        }
        public Flowable AddTargetBinding(Sexp exp, Frame cframe, Environment env,Globals globals){
            // Binds the expression under KeywordSymbols.S1c, using the returned frame as in
            // AddSourceBinding.
            cframe=cframe.addBinding(new Binding(KeywordSymbols.S1c,(Flowable)exp));
            return cframe;
        }
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env,Globals globals){
            {
                // lsidefs holds the incoming frame, so the GenericPromise sees the frame as it was
                // before the string match.
                Flowable lsidefs=cframe;
                Flowable matchedcframe=null;
                matchedcframe=UnwrapStringAtomTwo(exp,cframe,env,globals);
                // interleave combines frames from the string match with those from the
                // GenericPromise, which captures the expression, the incoming frame, the
                // environment and globals.
                return matchedcframe.interleave(new GenericPromise(this,14,new object[]{exp, lsidefs, env, globals}));
            }
        }
        public Flowable ProcessCheckedForm(Sexp exp, Frame cframe, Environment env,Globals globals){
            return UnwrapStringForCheck(exp,cframe,env,globals);
        }
        public Flowable UnwrapStringForCheck(Sexp exp, Frame cframe, Environment env,Globals globals){
            if (exp is StringAtom){
                return CheckPairOfSymbols(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckPairOfSymbols(Compound exp, Frame cframe, Environment env,Globals globals){
            // Matches only a two-character string whose characters are both DoubleQuoteChar, such
            // as a string atom holding "". Because the length is fixed at 2, both car reads have
            // an element, and strings of length 0, 1 or 3 fail before any character is read.
            if(exp.Length()==2){
                if(!exp.car.equalp((Sexp)VisualBasicAliasTable.DoubleQuoteChar)){
                    return KStream.theEmptyStream;
                }
                exp=((Compound)exp).cdr;
                if(!exp.car.equalp((Sexp)VisualBasicAliasTable.DoubleQuoteChar)){
                    return KStream.theEmptyStream;
                }
                exp=((Compound)exp).cdr;
                return cframe;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapStringAtomTwo(Sexp exp, Frame cframe, Environment env,Globals globals){
            // A non-string expression fails here; a string's character list goes to BindArgument.
            if (exp is StringAtom){
                return BindArgument(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else{
                return KStream.theEmptyStream;
            }
        }
    }
}
