/*
 * Implements one closure whose behavior is chosen by a numeric id, with each id pairing an
 * argument matcher and a body. apply runs the matcher for closureid; a matcher returns a Frame of
 * bindings, or KStream.theEmptyStream when the arguments do not fit. On a match, the frame is
 * adjoined to the captured environment, and the body looks up bound values and applies other
 * closures to them. For ids 3 and 2, when exp is Symbols.CallXOperator, the match stream is
 * instead flatmapped through a GenericInternalFunction that calls back into call with a label
 * naming the body. When nothing matches, apply falls back to an empty stream, to returning exp, or
 * to an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    #region Require Directives
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    #endregion Require Directives

    /// <summary>
    /// The environment handed to the base constructor is the env that every matcher result is
    /// adjoined to before a body reads its variables.
    /// </summary>
    [System.Serializable]
    public 
    class     JoinClosure2
        :
        ClosureAtom
    { 
#region Atoms declarations 

#endregion Atoms declarations 

#region Labels 

        /// <summary>
        /// Callback run by the GenericInternalFunction objects that apply creates: label 1 runs the
        /// id-3 body ApplyJoin and label 0 runs the id-2 body ApplyRelation, with state[0] holding
        /// the Globals stored when the callback was built; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable closurebody = null;
            switch (label)
            {
                case 1:
                    {
                        // The adjoined environment is stored in the static
                        // InternalFunction.addjoinresult before being passed on, so that field is
                        // shared by every caller and holds the environment of the latest call.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        closurebody = ApplyJoin(InternalFunction.addjoinresult, ((Globals)state[0]));
                        break;
                    }
                case 0:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        closurebody = ApplyRelation(InternalFunction.addjoinresult, ((Globals)state[0]));
                        break;
                    }
            }
            return closurebody;
        }
        #endregion Labels 
        #region Properties declaration 
        /// <summary>
        /// Chooses which matcher and body apply runs: 3 joins a dot term, 2 handles a Me term, 1
        /// accepts any single argument, and 0 binds a single argument to TypeCompleteName; getcopy
        /// carries it to copies.
        /// </summary>
        public int 
        closureid = 0;
        #endregion Properties declaration 

        #region Constructors 
        /// <summary>
        /// Only the id and, through the base class, the environment are kept; the globals argument
        /// is not stored.
        /// </summary>
        public JoinClosure2(int cid, Environment env, Globals globals)
            : base(env)
        { 
     
            closureid = cid;
        }
        #endregion Constructors
        #region Lambda Body 
        /// <summary>
        /// Every branch starts with a matcher over args; result stays null until a body runs, and
        /// the block after the switch decides the outcome when the matcher produced the empty
        /// stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null; 
            Flowable uniijjoinresult = null;
            bool condition; 
            switch (closureid)
            {
                case 3:
                    {
                        uniijjoinresult = EvaluateArgs(args, env, globals); 
                        // The empty stream is compared by reference, so a matcher signals failure
                        // only by returning KStream.theEmptyStream itself.
                        condition = (uniijjoinresult == KStream.theEmptyStream); 
                        if(!condition)
                        {
                            condition = (exp == Symbols.CallXOperator);
                            if(!condition)
                            {
                                // Outside a CallXOperator call, only the head of the match result
                                // is used as the frame, so the body runs once.
                                result = ApplyJoin(env.adjoin((Frame)uniijjoinresult.getHead()), globals);
                            }
                            else
                            {
                                // Under CallXOperator, every element of the match stream is passed
                                // through call with label 1, which adjoins it and runs ApplyJoin;
                                // flatmap combines the resulting streams.
                                result = uniijjoinresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals })); 
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        uniijjoinresult = ParseJoinArgs(args, env, globals); 
                        condition = (uniijjoinresult == KStream.theEmptyStream); 
                        if(!condition)
                        {
                            condition = (exp == Symbols.CallXOperator);
                            if(!condition)
                            {
                                result = ApplyRelation(env.adjoin((Frame)uniijjoinresult.getHead()), globals);
                            }
                            else
                            {
                                // As in the id-3 branch, but label 0 makes call run ApplyRelation
                                // for each element.
                                result = uniijjoinresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals })); 
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        uniijjoinresult = ReturnEmptyFrame(args, env, globals); 
                        condition = (uniijjoinresult == KStream.theEmptyStream); 
                        if(!condition)
                        {
                            // Ids 1 and 0 have no CallXOperator branch; the body runs on the head
                            // frame whenever the matcher succeeds.
                            result = ApplyCachedEmptyList(env.adjoin((Frame)uniijjoinresult.getHead()), globals);
                        }
                        break;
                    }
                case 0:
                    {
                        uniijjoinresult = BindSingleArgument(args, env, globals); 
                        condition = (uniijjoinresult == KStream.theEmptyStream); 
                        if(!condition)
                        {
                            result = ExecuteBody(env.adjoin((Frame)uniijjoinresult.getHead()), globals);
                        }
                        break;
                    }
            }
            // Fallback when the matcher failed: a CallXOperator call yields the empty stream, a
            // plain symbol is returned unchanged, and any other expression raises
            // OutOfTheLanguageException carrying it.
            condition = (uniijjoinresult != KStream.theEmptyStream); 
            if(!condition)
            {
                condition = (exp != Symbols.CallXOperator);
                if(!condition)
                {
                    result = KStream.theEmptyStream; 
                }
                else
                {
                    condition = !(exp is SymbolAtom); 
                    if(!condition)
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
        /// Matcher for id 3. The argument list must hold exactly one element, so nil or a list with
        /// a non-nil tail is rejected; the single term then goes to EvaluateFunctorCall with an
        /// empty starting frame.
        /// </summary>
        public Flowable EvaluateArgs(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil; 
            bool condition = (exp == Compound.nil) || 
                (exp.cdr != Compound.nil); 
            if(!condition)
            {
                return EvaluateFunctorCall(exp.car, cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream; 
            }
        } 
        /// <summary>
        /// Accepts the term only when WfeHelper.wfeFunctorCheckExpression recognises it as a
        /// DotSymbol functor; the tail of the returned compound, the functor's arguments, goes to
        /// BindTwoArguments.
        /// </summary>
        public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            var match = ((Sexp)(exp)); 
            if((match = WfeHelper.wfeFunctorCheckExpression(match, Symbols.DotSymbol))!= null)
            {
                return BindTwoArguments(((Compound)match).cdr, cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream; 
            }
        } 
        /// <summary>
        /// Requires exactly two functor arguments and binds the first to X and the second to Y.
        /// Example: arguments a and b give the frame X=a, Y=b, while three arguments give the empty
        /// stream and the fallback in apply. addBinding returns the extended frame, so its result
        /// is reassigned.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car)))); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Binding(Symbols.Y, ((Flowable)(exp.car)))); 
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        } 
        /// <summary>
        /// Body for id 3: applies the closure bound to TypeDotSymbol to the two-element list (X Y),
        /// built with crossCons from the right, passing null as exp; with X=a and Y=b the call
        /// receives (a b).
        /// </summary>
        public Flowable ApplyJoin(Environment env, Globals globals) 
        { 
            return env.lookupVariable(Symbols.TypeDotSymbol).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Y).crossCons((Flowable)(Compound.nil))), null, globals);
        } 
        /// <summary>
        /// Matcher for id 2: there must be exactly one argument, and it must be a MeSymbol functor.
        /// </summary>
        public Flowable ParseJoinArgs(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil; 
            bool condition = (exp == Compound.nil) || 
                (exp.cdr != Compound.nil); 
            if(!condition)
            {
                return ParseJoinFunctor(exp.car, cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream; 
            }
        } 
        public Flowable ParseJoinFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            var match = ((Sexp)(exp)); 
            if((match = WfeHelper.wfeFunctorCheckExpression(match, Symbols.MeSymbol))!= null)
            {
                return CheckEmptyTail(((Compound)match).cdr, cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream; 
            }
        } 
        /// <summary>
        /// The Me term must have no arguments; it then matches with the empty frame, so the body
        /// sees no new bindings.
        /// </summary>
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        } 
        /// <summary>
        /// Body for id 2: applies the TypeSymbol closure to the one-element list holding the value
        /// of CurrentModuleName.
        /// </summary>
        public Flowable ApplyRelation(Environment env, Globals globals) 
        { 
            return env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Flowable)(Compound.nil)), null, globals);
        } 
        /// <summary>
        /// Matcher for id 1: any single argument matches and nothing is bound; zero arguments, or
        /// two or more, fail.
        /// </summary>
        public Flowable ReturnEmptyFrame(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil; 
            bool condition = (exp == Compound.nil) || 
                (exp.cdr != Compound.nil); 
            if(!condition)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        } 
        /// <summary>
        /// Body for id 1: applies the TypeSymbol closure to the list (ErrorTypeMarker).
        /// </summary>
        public Flowable ApplyCachedEmptyList(Environment env, Globals globals) 
        { 
            // The list is built on first use and stored in UpgradeSymbols.CompoundSlot63, so later
            // calls reuse that same Compound.
            return env.lookupVariable(Symbols.TypeSymbol).apply(UpgradeSymbols.CompoundSlot63 ?? (UpgradeSymbols.CompoundSlot63 = new Compound(UpgradeSymbols.ErrorTypeMarker, Compound.nil)), null, globals);
        } 
        /// <summary>
        /// Matcher for id 0: there must be exactly one argument, and it is bound to
        /// TypeCompleteName.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil; 
            bool condition = (exp == Compound.nil) || 
                (exp.cdr != Compound.nil); 
            if(!condition)
            {
                cframe = cframe.addBinding(new Binding(Symbols.TypeCompleteName, ((Flowable)(exp.car)))); 
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        } 
        /// <summary>
        /// Body for id 0; all the work is in ExecuteBodyCore.
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals) 
        { 
            return ExecuteBodyCore(env, globals);
        } 
        public Flowable ExecuteBodyCore(Environment env, Globals globals) 
        { 
            // Calls the GetHash closure with (TypeCompleteName ActivexEventInterface) and keeps
            // only the head of its result as the value to inspect.
            Sexp vexp =  env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.TypeCompleteName).crossCons(env.lookupVariable(Symbols.ActivexEventInterface).crossCons((Flowable)(Compound.nil))), null, globals).getHead(); 
            Flowable cframe = (Flowable)null; 
            Frame frame1 = PairFrame.nil; 
            // The head is matched as a three-argument Bag term; on success, the frame's
            // EEventInterfaceName value is passed in a one-element list to the CompleteNameToType
            // closure.
            cframe = ParseCondition(vexp, frame1, env, globals); 
            if(cframe != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cframe.getHead()); 
                return env.lookupVariable(Symbols.CompleteNameToType).apply(env.lookupVariable(Symbols.EEventInterfaceName).crossCons((Flowable)(Compound.nil)), null, globals);
            }
            else
            {
                // Any other shape returns Compound.nil rather than the empty stream, and apply's
                // fallback is not reached because the argument match already succeeded.
                return Compound.nil;
            }
        } 
        public Flowable ParseCondition(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            var match = ((Sexp)(exp)); 
            if((match = WfeHelper.wfeFunctorCheckExpression(match, Symbols.Bag))!= null)
            {
                return BindThreeArguments(((Compound)match).cdr, cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream; 
            }
        } 
        /// <summary>
        /// Requires exactly three Bag arguments and binds them in order to ELibraryName,
        /// EEventInterfaceName and EInterfaceOriginalName; of these, ExecuteBodyCore reads only
        /// EEventInterfaceName.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if(exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.ELibraryName, ((Flowable)(exp.car)))); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Binding(Symbols.EEventInterfaceName, ((Flowable)(exp.car)))); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Binding(Symbols.EInterfaceOriginalName, ((Flowable)(exp.car)))); 
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        } 
        /// <summary>
        /// Builds a closure with the same id over the given environment; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new JoinClosure2(closureid, env, null);
        }

  #endregion Lambda Body
    }
}
