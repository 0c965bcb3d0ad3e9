/*
 * Implements four rule closures, selected by closureid. Each one matches its argument list against
 * a pattern, binds the pieces into a fresh frame, and evaluates a body in the closure's
 * environment extended with that frame. A match gives a Frame for a single solution or
 * KStream.theEmptyStream for failure. When there are several solutions they flow as streams and
 * resume through call, which dispatches numbered continuations (labels 0–7) back into the matching
 * methods with their saved state. Id 3 rebuilds an Array form from a key's array sizes and its
 * Redim entries, id 2 returns its second argument, id 1 tests a hash lookup, and id 0 derives a
 * type from property-table tests and a FunType pattern.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    /// <summary>
    /// The behaviour is chosen by closureid at construction; every body and continuation adjoins
    /// its frames to the inherited env field.
    /// </summary>
    [Serializable]
    public class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Pattern for id 3: the argument list must have exactly two elements. The first is bound
        /// to Key, and the second must be an Array functor form, checked by MatchFunctorBody. For
        /// example, (k) fails the second test because nothing follows Key.
        /// </summary>
        public Flowable  BindSingleArgument(Compound exp,Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if(!(exp==Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Key,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Passes only when exactly one element remains, so a third argument also fails the
            // match.
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return MatchFunctorBody(exp.car,frame,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr is
        /// taken as the Array arguments; null means the form is rejected.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Array))!=null)
            {
                return BindSecondArgument(((Compound)exp).cdr,cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Binds the first Array argument to TypeTag and hands all remaining arguments to
        /// MatchSegmentSequence; an Array form with no arguments fails.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.TypeTag,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The same list is passed twice: once as the moving cursor and once as iseg, the fixed
            // start of the segment.
            return MatchSegmentSequence(exp,exp,cframe,env, globals);
        }
        
        
        
        /// <summary>
        /// Every element must be a Redim form with one argument, and all those arguments must be
        /// equalp. IsRedim is bound to a SegmentAtom from iseg to the cursor, and its end advances
        /// after each element. The returned frame is cframe with that segment; the ParamSymbol
        /// bindings gathered in currentFrame only enforce agreement between elements. For example,
        /// ((Redim x) (Redim x)) succeeds, while ((Redim x) (Redim y)) fails at y and CompleteMatch
        /// sees a non-empty rest.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
        {
            Flowable result = null;
            Frame currentFrame = cframe;
            SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(Symbols.IsRedim,(Flowable)segmentAtom));
            while(!(exp==Compound.nil))
            {
                if(!((result = MatchSubpattern((Sexp)exp.car,currentFrame,env, globals))==KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if(result.isSingletonStream())
                    {
                        currentFrame = (Frame)result.getHead();
                    }
                    else
                    {
                        // If a subpattern yields several frames, the rest of the list is matched
                        // once per frame through continuation 6, which restarts this method from
                        // the remaining elements with the same iseg.
                        return result.flatmap(new GenericInternalFunction(this,6,exp,iseg,env,globals));
                    }
                }
                else
                {
                    return CompleteMatch(exp,cframe,env, globals);
                }
                // setEnd changes the SegmentAtom already bound in cframe, so the binding sees the
                // new end without being rebound.
                segmentAtom.setEnd(exp);
            }
            return CompleteMatch(exp,cframe,env, globals);
        }
        
        
        
        public Flowable MatchSubpattern(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            return MatchFunctorPattern(exp,cframe,env, globals);
        }
        
        
        
        /// <summary>
        /// Succeeds only when the whole list has been consumed; a leftover element means some
        /// subpattern failed.
        /// </summary>
        public Flowable CompleteMatch(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            if(exp==Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        public Flowable MatchFunctorPattern(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Redim))!=null)
            {
                return MatchSingleValue(((Compound)exp).cdr,cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Expects exactly one value after the Redim head. The first Redim binds ParamSymbol, and
        /// later ones must carry an equalp value or the match fails.
        /// </summary>
        public Flowable MatchSingleValue(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                if(!(cframe.getValue(Symbols.ParamSymbol)==null))
                {
                    if(!(cframe.getBinding(Symbols.ParamSymbol).firstValue().equalp(exp.car)))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(Symbols.ParamSymbol,(Flowable)exp.car));
                    exp = exp.cdr;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Body for id 3. It applies GetArraySizes to Key, defines Sizes with the result and forces
        /// every solution. It then applies Array to TypeTag consed onto Sizes appended to the
        /// IsRedim segment; for example, t, (3 4) and segment (r) give arguments (t 3 4 r).
        /// </summary>
        public Flowable ProjectAllSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Sizes,env.lookupVariable(Symbols.GetArraySizes).apply(env.lookupVariable(Symbols.Key).crossCons(Compound.nil),null,globals))).forceAllSolutions();
            return 	env.lookupVariable(Symbols.Array).apply(env.lookupVariable(Symbols.TypeTag).crossCons(env.lookupVariable(Symbols.Sizes).crossAppend(env.lookupVariable(Symbols.IsRedim).crossAppend(Compound.nil))),null,globals);
        }
        
        
        
        /// <summary>
        /// Pattern for id 2: exactly two arguments, bound to Key and TypeSlot. GetSecondBinding
        /// then returns the TypeSlot value, so (a b) yields b.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp,Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if(exp.Length()==2)
            {
                frame = frame.addBinding(new Binding(Symbols.Key,(Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.TypeSlot,(Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        public Flowable GetSecondBinding(Environment env, Globals globals)
        {
            return 	env.lookupVariable(Symbols.TypeSlot);
        }
        
        
        
        /// <summary>
        /// Pattern for id 1: exactly one argument, bound to Key; zero or two arguments give the
        /// empty stream.
        /// </summary>
        public Flowable BindCheckedArgument(Compound exp,Environment env, Globals globals)
        {
                            Frame frame = PairFrame.nil;
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Key,(Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Body for id 1: looks up Key in PpinfoTypesTable with Gethash, passes the result to
        /// IsNull and inverts its first value, giving TRUE when IsNull answers FALSE and FALSE
        /// otherwise.
        /// </summary>
        public Flowable NotProvable(Environment env, Globals globals)
        {
            return 	((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.PpinfoTypesTable).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE)?(Flowable)Globals.TRUE:Globals.FALSE);
        }
        
        
        
        /// <summary>
        /// Pattern for id 0: exactly one argument, bound to Key.
        /// </summary>
        public Flowable BindOneArgument(Compound exp,Environment env, Globals globals)
        {
               Frame frame = PairFrame.nil;
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Key,(Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Body for id 0. It defines IsPropWithLetOrSet as an or of two HashMultiElemIncludes tests
        /// on Key in PropertiesTable: first IsAPropWithLet, then IsAPropWithSet only when the first
        /// gives FALSE, through continuations 1 and 0. All solutions are forced before ResolveGoal
        /// runs, since ResolveSolutions reads this variable.
        /// </summary>
        public Flowable ApplyRuleBody(Environment env, Globals globals)
        {
                                    ((env.defineVariable(Symbols.IsPropWithLetOrSet,env.lookupVariable(Symbols.HashMultiElemIncludes).apply(env.lookupVariable(Symbols.IsAPropWithLet).crossCons(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil))),null,globals).flatmap(new GenericInternalFunction(this,1,env,globals))))).forceAllSolutions();
            return ResolveGoal(env,globals);
        }
        
        
        
        /// <summary>
        /// Takes the head of PpinfoGetType for Key. If it is a FunType form whose segment matches,
        /// the result is a new FunType of RetType and a Segment of FirstTypes. Otherwise
        /// WrapResultFrame binds the whole expression to OtherType, and that expression is returned
        /// unchanged.
        /// </summary>
        public Flowable ResolveGoal(Environment env, Globals globals)
        {
                                                Sexp code = env.lookupVariable(Symbols.PpinfoGetType).apply(env.lookupVariable(Symbols.Key).crossCons(Compound.nil),null,globals).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if(!((result = MatchGoalExpression(code,frame,env, globals))==KStream.theEmptyStream))
            {
              env = env.adjoin((Frame)result.getHead());
              return 	env.lookupVariable(Symbols.FunType).apply(env.lookupVariable(Symbols.RetType).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.FirstTypes).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);;
            }
            else
            {
                if(!((result = WrapResultFrame(code,PairFrame.nil,env, globals))==KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)result.getHead());
                    return 	env.lookupVariable(Symbols.OtherType);;
                }
                else
                {
                    throw new OutOfTheLanguageException(Constants.z1204325);
                }
            }
        }

        
        
        /// <summary>
        /// Always succeeds, binding OtherType to expr in the given frame.
        /// </summary>
        public Flowable WrapResultFrame(Sexp expr,Frame cframe,Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.OtherType,(Flowable)expr));
            return cframe;
        }
        
        
        
        /// <summary>
        /// Accepts FunType forms only; their arguments go to MatchGoalArguments.
        /// </summary>
        public Flowable MatchGoalExpression(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.FunType))!=null)
            {
                return MatchGoalArguments(((Compound)exp).cdr,cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Binds RetType to the first argument, then requires exactly one more argument, which must
        /// be a SegmentAtom.
        /// </summary>
        public Flowable MatchGoalArguments(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.RetType,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return MatchSegmentArgument(exp.car,cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Only a SegmentAtom is accepted; its segmentValue list is what MatchSegmentList scans.
        /// </summary>
        public Flowable MatchSegmentArgument(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            if(exp is SegmentAtom)
            {
                return MatchSegmentValues(((SegmentAtom)exp).segmentValue(),cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        public Flowable MatchSegmentValues(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            return MatchSegmentList(exp,exp,env,cframe,globals);
        }
        
        
        
        /// <summary>
        /// Tries each split of the list, shortest prefix first. At each cursor, FirstTypes is the
        /// SegmentAtom from iseg to the cursor, and ProcessSingleGoal succeeds only when exactly
        /// one element remains and IsPropWithLetOrSet is not FALSE. A success is interleaved with a
        /// promise (continuations 4, then 3) that resumes the scan one element further from the
        /// original cframe. For (a b c), the tests on (a b c) and (b c) fail, the test on (c) binds
        /// ValueType to c, and the promise's scan from the empty rest adds nothing.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp,Compound iseg, Environment env, Frame cframe, Globals globals)
        {
            Flowable goalResult = null;
            Frame segmentFrame = cframe;
            Flowable result = cframe;
            SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
            segmentFrame = segmentFrame.addBinding(new Binding(Symbols.FirstTypes,(Flowable)segmentAtom));
            while(!(exp==Compound.nil))
            {
                if(!((goalResult = ProcessSingleGoal(exp,segmentFrame,env, globals))==KStream.theEmptyStream))
                {
                    return goalResult.interleave(new GenericPromise(this,4,exp,iseg,cframe,env,globals));
                }
                // PassThroughFrame returns its frame as is, so each element is skipped without any
                // binding.
                if(!((result = PassThroughFrame((Sexp)exp.car,(Frame)result,env, globals))==KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if(result.isSingletonStream())
                    {
                        result = (Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this,5,exp,iseg,globals));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // Moves the end of the SegmentAtom held in segmentFrame, so FirstTypes grows by
                // one element before the next goal test.
                segmentAtom.setEnd(exp);
            }
            // The cursor is at the end here, so no single element remains and this call returns
            // the empty stream.
            return ProcessSingleGoal(exp,segmentFrame,env, globals);
        }
        
        
        
        public Flowable PassThroughFrame(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            return cframe;
        }
        
        
        
        /// <summary>
        /// Succeeds only on a one-element rest, binding that element to ValueType and filtering the
        /// frame through ResolveSolutions.
        /// </summary>
        public Flowable ProcessSingleGoal(Compound exp,Frame cframe,Environment env, Globals globals)
        {
            if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return 	ResolveSolutions(AddResultBinding((Sexp)exp.car,cframe,env, globals),env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        
        
        /// <summary>
        /// Keeps matchresult only when IsPropWithLetOrSet, read in env adjoined with that frame, is
        /// not FALSE. A singleton value is compared directly. For a stream of values, continuation
        /// 2 yields matchresult for each non-FALSE value and the empty stream for each FALSE.
        /// </summary>
        public Flowable ResolveSolutions(Flowable matchresult,Environment env, Globals globals)
        {
               Flowable result;
            if((matchresult==KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            result = null;
            result = LookupResultSymbol(env.adjoin((Frame)matchresult),globals);
            if((result==KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if(result.isSingletonStream())
                {
                    if((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = 	result.flatmap(new GenericInternalFunction(this,2,matchresult));
                }
            }
            return 	result;
        }
        
        
        
        public Flowable LookupResultSymbol(Environment env, Globals globals)
        {
            return 	env.lookupVariable(Symbols.IsPropWithLetOrSet);
        }
        
        
        
        public Flowable AddResultBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.ValueType,(Flowable)exp));
            return cframe;
        }
        
        
        
        /// <summary>
        /// Continuation 1 of ApplyRuleBody. A value for which symbolicP holds raises
        /// UnknownErrorException. FALSE from the IsAPropWithLet test triggers the IsAPropWithSet
        /// test, whose values pass through continuation 0; any other value is the answer as it
        /// stands.
        /// </summary>
        public Flowable EvaluateIfNotFalse(Sexp arg,Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if((arg==Globals.FALSE))
            {
                return 	env.lookupVariable(Symbols.HashMultiElemIncludes).apply(env.lookupVariable(Symbols.IsAPropWithSet).crossCons(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil))),null,globals).flatmap(new GenericInternalFunction(this,0,env,globals));
            }
            else
            {
                return arg;
            }
        }
        
        
        
        /// <summary>
        /// Continuation 0: applies the same symbolicP check, then returns the value unchanged,
        /// FALSE included.
        /// </summary>
        public Flowable ReturnFalseIfNotFalse(Sexp arg,Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if((arg==Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        
        /// <summary>
        /// Resumes a suspended step by its label. state holds the values captured when the
        /// continuation was built, in constructor order, and arg is the frame or value from the
        /// stream. Labels 7, 5 and 3 use the closure's env field rather than a saved environment. A
        /// label outside 0–7 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable dummyFlowable = null;
            switch (label) {
            case 7:{
                    // addjoinresult is a static field, so the adjoined environment stored here is
                    // visible beyond this closure.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    dummyFlowable = ProjectAllSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
            case 6:{
                    dummyFlowable = MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                }
            case 5:{
                    dummyFlowable = MatchSegmentList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                    break;
                }
            case 4:{
                    // Label 4 is MatchSegmentList's promise. It skips the element at the saved
                    // cursor in the saved cframe, then continuation 3 restarts MatchSegmentList
                    // from the next element with the same iseg.
                    dummyFlowable = ((Flowable)PassThroughFrame((Sexp)((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4])).flatmap(new GenericInternalFunction(this, 3, (Compound)((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
                    break;
                }
            case 3:{
                    dummyFlowable = MatchSegmentList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                    break;
                }
            case 2:{
                    // Label 2 passes on the saved frame only for a non-FALSE value.
                    if(!((Sexp)arg==Globals.FALSE)){
                        dummyFlowable = (Flowable)state[0];    	
                    }
                    else{
                        return KStream.theEmptyStream;
                    }
                    break;
                }
            case 1:{
                    dummyFlowable = EvaluateIfNotFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                }
            case 0:{
                    dummyFlowable = ReturnFalseIfNotFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                }
            }
            return dummyFlowable;
        }
        
        
        /// <summary>
        /// Selects which pattern and body apply runs; set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;

        
        /// <summary>
        /// globals is accepted but not stored.
        /// </summary>
        public QueryClosure3(int cid,Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the pattern for closureid on args and, on a match, evaluates the body in env
        /// adjoined with the first frame. For id 3 called through CallxOperator, every matching
        /// frame is processed through continuation 7 instead.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            switch (closureid)
            {
                case 3:
                    if(!((match = BindSingleArgument(args,env, globals))==KStream.theEmptyStream))
                    {
                        if(!(exp==Symbols.CallxOperator))
                        {
                            result = ProjectAllSolutions(env.adjoin((Frame)match.getHead()),globals);
                        }
                        else
                        {
                            result = match.flatmap(new GenericInternalFunction(this,7,globals));
                        }
                    }
                    break;
                case 2:
                    if(!((match = BindTwoArguments(args,env, globals))==KStream.theEmptyStream))
                    {
                        result = GetSecondBinding(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
                case 1:
                    if(!((match = BindCheckedArgument(args,env, globals))==KStream.theEmptyStream))
                    {
                        result = NotProvable(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
                case 0:
                    if(!((match = BindOneArgument(args,env, globals))==KStream.theEmptyStream))
                    {
                        result = ApplyRuleBody(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
            }
            // On a failed match, a CallxOperator call yields the empty stream, a symbol exp is
            // returned as is, and anything else throws OutOfTheLanguageException. An unknown
            // closureid leaves match null, skips this block and returns null.
            if((match==KStream.theEmptyStream))
            {
                if(exp==Symbols.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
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
        /// Builds a closure with the same id bound to the given environment; the null globals has
        /// no effect because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure3(this.closureid,env, null);

        }
    }
}
