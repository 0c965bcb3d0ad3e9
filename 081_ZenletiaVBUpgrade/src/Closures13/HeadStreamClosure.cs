/*
 * Defines two closure atoms that take exactly one argument, bind it in a new frame, and apply a
 * function found in the closure's environment to a cached one-element argument list. The first
 * class uses the Head slots of ClosureCache and the second uses the Tail slots. Each instance
 * carries an id that apply uses to pick one of four BindArgument/Evaluate pairs; within a class
 * the pairs differ only in which cached expression and argument-list slot they use. apply binds
 * the argument, adjoins the new frame to the captured environment and then runs the matching
 * Evaluate, which looks up the function variable and applies it. When the argument count is wrong,
 * apply falls back on its exp parameter: the not-found marker yields the empty stream, a
 * SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures13
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
    
    /// <summary>
    /// Closure atom that runs one of four numbered variants against the ClosureCache Head slots; it
    /// is marked serializable, so closureid is part of its serialized state.
    /// </summary>
    [System.SerializableAttribute()]
    public class HeadStreamClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list: the test passes just when exp is not nil and
        /// its cdr is nil. For (a) it returns a new frame binding the argument variable to a; for
        /// nil, or for (a b) whose cdr is not nil, it returns the empty stream, which apply reads
        /// as the signal that binding failed.
        /// </summary>
        public Flowable BindArgument3(Compound exp, Environment env, Globals globals)
        {
            // Starting from the empty frame means the returned frame holds only the single
            // argument binding.
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                // A car that is not a Flowable would make this cast throw InvalidCastException
                // instead of returning the empty stream.
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in the environment that apply built by adjoining the argument frame, so the
        /// function variable is looked up there. The argument list wrapping HeadExpression3 is
        /// built on the first call and stored in HeadArguments3; later calls reuse that same
        /// Compound, so a change to HeadExpression3 after the first call has no effect here unless
        /// HeadArguments3 is set back to null.
        /// </summary>
        public Flowable Evaluate3(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.HeadArguments3 != null))
            {
                argumentList = ClosureCache.HeadArguments3;
            }
            else
            {
                argumentList = new Compound(ClosureCache.HeadExpression3, Compound.nil);
                ClosureCache.HeadArguments3 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 2.
        /// </summary>
        public Flowable BindArgument2(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the HeadExpression2 and HeadArguments2 slots, so id 2 keeps
        /// its own cached argument list.
        /// </summary>
        public Flowable Evaluate2(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.HeadArguments2 != null))
            {
                argumentList = ClosureCache.HeadArguments2;
            }
            else
            {
                argumentList = new Compound(ClosureCache.HeadExpression2, Compound.nil);
                ClosureCache.HeadArguments2 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 1.
        /// </summary>
        public Flowable BindArgument1(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the HeadExpression1 and HeadArguments1 slots.
        /// </summary>
        public Flowable Evaluate1(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.HeadArguments1 != null))
            {
                argumentList = ClosureCache.HeadArguments1;
            }
            else
            {
                argumentList = new Compound(ClosureCache.HeadExpression1, Compound.nil);
                ClosureCache.HeadArguments1 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 0.
        /// </summary>
        public Flowable BindArgument0(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the HeadExpression0 and HeadArguments0 slots.
        /// </summary>
        public Flowable Evaluate0(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.HeadArguments0 != null))
            {
                argumentList = ClosureCache.HeadArguments0;
            }
            else
            {
                argumentList = new Compound(ClosureCache.HeadExpression0, Compound.nil);
                ClosureCache.HeadArguments0 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        /// <summary>
        /// Picks the variant that apply runs: values 0 to 3 select a BindArgument/Evaluate pair,
        /// and any other value makes apply bind nothing. The field is public and not readonly, so
        /// changing it after construction changes which variant later calls use.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment is handed to the base class, where apply reads it as env; the globals
        /// argument is not used.
        /// </summary>
        public HeadStreamClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the call's argument list, and exp is consulted only when binding fails. For
        /// example, with closureid 1 and args (v), BindArgument1 returns a frame binding the
        /// argument variable to v, its head is adjoined to env, and the result of Evaluate1 is
        /// returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable emptystack = null;
            bool condition;
            switch (closureid)
            {
                
                case 3:
                    {
                        // The empty stream here means args was not a one-element list; Evaluate3
                        // is then skipped and result stays null until the fallback below decides
                        // it.
                        emptystack = BindArgument3(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            // The head of the bind result is cast to Frame and adjoined to the
                            // captured environment, giving Evaluate3 a scope in which the argument
                            // variable is bound.
                            result = Evaluate3(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 2:
                    {
                        emptystack = BindArgument2(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate2(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 1:
                    {
                        emptystack = BindArgument1(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate1(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 0:
                    {
                        emptystack = BindArgument0(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate0(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                // An id outside 0 to 3 leaves both emptystack and result null.
                default:
                    break;
                
            }
            // The fallback runs only when emptystack equals the empty stream, meaning a numbered
            // case ran and its binding failed. For an unknown id, emptystack is null, so null is
            // returned unless the empty-stream marker is itself null.
            condition = (!(emptystack == KStream.theEmptyStream));
            if ((condition == false))
            {
                // When exp is the not-found marker, a failed binding yields the empty stream
                // instead of an error.
                condition = (!(exp == ClosureSymbols.NotFoundMarker));
                if ((condition == false))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom exp is returned unchanged, so a call with two arguments and a
                    // symbol as exp evaluates to that symbol.
                    condition = ((exp as SymbolAtom) == null);
                    if ((condition == false))
                    {
                        result = exp;
                    }
                    else
                    {
                        // An exp that is neither the marker nor a SymbolAtom ends the call with
                        // this exception, which carries exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the same id but captures the given environment, so it runs the same
        /// variant against different bindings; globals is passed as null because the constructor
        /// ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new HeadStreamClosure(closureid, env, null);
        }
    }
}
namespace Zenletia.VBUpgrade.Closures13
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
    
    /// <summary>
    /// Counterpart of HeadStreamClosure with the same control flow; only the ClosureCache slots
    /// differ (TailExpression and TailArguments), so the two classes cache their argument lists
    /// independently.
    /// </summary>
    [System.SerializableAttribute()]
    public class TailStreamClosure : ClosureAtom
    {
        
        /// <summary>
        /// Accepts only a one-element list: (a) yields a frame binding the argument variable to a,
        /// while nil or a longer list yields the empty stream that apply treats as failure.
        /// </summary>
        public Flowable BindArgument3(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up the function variable in the environment apply built and applies it to a list
        /// wrapping TailExpression3. That list is created once and kept in TailArguments3, so later
        /// changes to TailExpression3 go unseen while the cache is set.
        /// </summary>
        public Flowable Evaluate3(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.TailArguments3 != null))
            {
                argumentList = ClosureCache.TailArguments3;
            }
            else
            {
                argumentList = new Compound(ClosureCache.TailExpression3, Compound.nil);
                ClosureCache.TailArguments3 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 2.
        /// </summary>
        public Flowable BindArgument2(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the TailExpression2 and TailArguments2 slots.
        /// </summary>
        public Flowable Evaluate2(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.TailArguments2 != null))
            {
                argumentList = ClosureCache.TailArguments2;
            }
            else
            {
                argumentList = new Compound(ClosureCache.TailExpression2, Compound.nil);
                ClosureCache.TailArguments2 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 1.
        /// </summary>
        public Flowable BindArgument1(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the TailExpression1 and TailArguments1 slots.
        /// </summary>
        public Flowable Evaluate1(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.TailArguments1 != null))
            {
                argumentList = ClosureCache.TailArguments1;
            }
            else
            {
                argumentList = new Compound(ClosureCache.TailExpression1, Compound.nil);
                ClosureCache.TailArguments1 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        
        /// <summary>
        /// Same one-argument check as BindArgument3; apply calls it when closureid is 0.
        /// </summary>
        public Flowable BindArgument0(Compound exp, Environment env, Globals globals)
        {
            Frame monadicArgumentList = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                monadicArgumentList = monadicArgumentList.addBinding(new Binding(ClosureSymbols.ArgumentVariable, ((Flowable)(exp.car))));
                return monadicArgumentList;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as Evaluate3 but with the TailExpression0 and TailArguments0 slots.
        /// </summary>
        public Flowable Evaluate0(Environment env, Globals globals)
        {
            Flowable fnValue = env.lookupVariable(ClosureSymbols.FunctionVariable);
            Compound argumentList;
            if ((ClosureCache.TailArguments0 != null))
            {
                argumentList = ClosureCache.TailArguments0;
            }
            else
            {
                argumentList = new Compound(ClosureCache.TailExpression0, Compound.nil);
                ClosureCache.TailArguments0 = argumentList;
            }
            return fnValue.apply(argumentList, null, globals);
        }
        /// <summary>
        /// Selects the Tail variant that apply runs; only 0 to 3 lead to a binding and an
        /// evaluation.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the environment is kept, through the base class; globals is unused.
        /// </summary>
        public TailStreamClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Follows the same steps as HeadStreamClosure.apply: bind the single argument, adjoin the
        /// frame, evaluate, and fall back on exp when the argument count is wrong.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable emptystack = null;
            bool condition;
            switch (closureid)
            {
                
                case 3:
                    {
                        // A failed binding here leaves result null and the empty stream in
                        // emptystack for the fallback check.
                        emptystack = BindArgument3(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            // The bound frame is cast from the head of the bind result and
                            // adjoined to the captured environment before Evaluate3 looks up the
                            // function variable.
                            result = Evaluate3(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 2:
                    {
                        emptystack = BindArgument2(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate2(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 1:
                    {
                        emptystack = BindArgument1(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate1(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                
                case 0:
                    {
                        emptystack = BindArgument0(args, env, globals);
                        condition = (emptystack == KStream.theEmptyStream);
                        if ((condition == false))
                        {
                            result = Evaluate0(env.adjoin(((Frame)(emptystack.getHead()))), globals);
                        }
                        break;
                    }
                
                // An unknown id skips binding, so emptystack stays null and no evaluation happens.
                default:
                    break;
                
            }
            // Only a failed binding reaches the fallback; a successful evaluation returns its
            // result as is.
            condition = (!(emptystack == KStream.theEmptyStream));
            if ((condition == false))
            {
                // The not-found marker turns a failed binding into the empty stream.
                condition = (!(exp == ClosureSymbols.NotFoundMarker));
                if ((condition == false))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom exp becomes the result unchanged.
                    condition = ((exp as SymbolAtom) == null);
                    if ((condition == false))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp makes the call throw, carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Produces a closure with the same id bound to the given environment; globals is passed as
        /// null since the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TailStreamClosure(closureid, env, null);
        }
    }
}
