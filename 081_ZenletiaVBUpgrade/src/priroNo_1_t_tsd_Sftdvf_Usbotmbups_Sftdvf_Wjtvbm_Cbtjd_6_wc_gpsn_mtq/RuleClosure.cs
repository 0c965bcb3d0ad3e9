/*
 * Defines rule closures and type constructors for a goal-based evaluator. Each is a ClosureAtom or
 * TypeConstructor that checks its argument list, builds a Frame of bindings, adjoins that frame
 * onto the closure's captured environment, and then looks up and applies other closures by symbol
 * name. RuleClosure switches on closureid: id 1 splits one expression into functor and rest and
 * re-evaluates it, and uses id 2 to evaluate each rest element depth-first. The three goal
 * closures take no arguments and forward to a named target. The two type constructors each
 * register a goal closure as the ResultTo method and match only an empty argument list.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{

    using Zenletia.Kablok.Runtime.evaluator;

    using Zenletia.Kablok.Runtime.evaluator.environments;

    using Zenletia.Kablok.Runtime.evaluator.streams;

    using Zenletia.Kablok.Runtime.exceptions;


    using Zenletia.Kablok.Runtime.matcher;

    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    using Zenletia.Kablok.Runtime.utils;



    /// <summary>
    /// Closure whose apply picks one of three bodies by closureid: 0 simplifies one expression, 1
    /// rebuilds and re-evaluates one compound expression, and 2 evaluates one expression
    /// depth-first.
    /// </summary>
    [System.Serializable]
    public class RuleClosure
        : ClosureAtom
    {
        /// <summary>
        /// Starts from an empty frame and accepts exactly one argument, so (e) goes on to
        /// SolveExpression with e, while () or (a b) return the empty stream.
        /// </summary>
        public Flowable
        SolveCompound
        (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // The negated OR means "args is not nil and args has no second element".
            if (!(((((object)(exp)) == Compound.nil)) 
                        || ((((object)(exp.cdr)) != Compound.nil))))
            {
                return
                SolveExpression
                (exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Gets the frames from CheckExpression, then through flatmap sends each one to call with
        /// label 0, passing the unchecked expression, env and globals in the state array.
        /// </summary>
        public Flowable
        SolveExpression
        (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;

            result = CheckExpression(exp, cframe, env, globals);
            // State order matters: call label 0 reads state[0] as the expression, state[1] as the
            // environment and state[2] as the globals.
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds OriginalStructure to a frame that already holds FunctorName and RestName. The
        /// expression bound here is the one passed to SolveExpression, before WfeHelper replaced
        /// it.
        /// </summary>
        public Flowable
        BindExpression
        (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = 
                cframe.addBinding
                (new Binding(SymbolNames.OriginalStructure, exp));
            
            return cframe;
        }
        /// <summary>
        /// The expression is replaced by whatever WfeHelper.wfeCheckExpression returns. A null
        /// result gives the empty stream, and any non-null result is cast to Compound.
        /// </summary>
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            if ((exp = WfeHelper.wfeCheckExpression(exp)) 
                        != null)
            {
                return
                BindCompoundHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return
                KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (g x y) this binds FunctorName to g and passes the tail (x y) on to BindSegment. A
        /// nil compound gives the empty stream instead.
        /// </summary>
        public Flowable
        BindCompoundHead
        (Compound exp, Frame cframe, Environment env, Globals globals)
        {            
            if (!((((object)(exp)) == Compound.nil)))
            {
                cframe = 
                    cframe.addBinding
                    (new Binding(SymbolNames.FunctorName, exp.car));
                
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestName to a SegmentAtom made from the remaining arguments, ending at
        /// Compound.nil, and returns the extended frame as a Flowable.
        /// </summary>
        public Flowable
        BindSegment
        (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return 
                cframe = cframe.addBinding
                                (new Binding
                                    (  SymbolNames.RestName
                                    ,   
                                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                                        (  exp,
                                           Compound.nil
                                        )
                                    )
                                );

        }

        /// <summary>
        /// Needs an environment that already binds FunctorName and RestName. It first defines
        /// NewRest by applying MapSegment to a new id-2 RuleClosure and the rest segment, so every
        /// rest element is evaluated depth-first. It then defines ResultName by evaluating the
        /// functor against env.optimize() and applying that result to the NewRest list. Each
        /// definition is forced with forceAllSolutions before the next lookup reads it.
        /// </summary>
        public Flowable RunQuery
        (Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.NewRest, env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.RestName).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            
            ((Sexp)env.defineVariable(SymbolNames.ResultName, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.FunctorName).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolNames.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            // The result is read back from the environment and is not taken from the value
            // defineVariable returned.
            return env.lookupVariable(SymbolNames.ResultName);
        }
        
        /// <summary>
        /// Same single-argument check as SolveCompound, but it binds the lone argument to
        /// ExprSymbol and returns that frame directly.
        /// </summary>
        public Flowable FirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!(((((object)(exp)) == Compound.nil)) 
                        || ((((object)(exp.cdr)) != Compound.nil))))
            {

                cframe = 
                    cframe.addBinding
                    (new Binding(SymbolNames.ExprSymbol, exp.car));
                
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 2: applies the EvalDepthFirst closure to a one-element list holding the
        /// expression bound by FirstArgument.
        /// </summary>
        public Flowable
        ApplyFirstGoal
        (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.EvalDepthFirst).apply(env.lookupVariable(SymbolNames.ExprSymbol).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Body check for id 0, written the same way as FirstArgument: exactly one argument, which
        /// is bound to ExprSymbol.
        /// </summary>
        public Flowable
        FirstBinding
        (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!(((((object)(exp)) == Compound.nil)) 
                        || ((((object)(exp.cdr)) != Compound.nil))))
            {
                cframe = 
                    cframe.addBinding
                    (new Binding(SymbolNames.ExprSymbol, exp.car));
                
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 0: evaluates the ExprSymbol expression against the optimized environment,
        /// stores it as ResultName and returns that binding.
        /// </summary>
        public Flowable
        Simplify
        (Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.ResultName, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.ExprSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultName);
        }

                
        /// <summary>
        /// Continuation entry used by GenericInternalFunction. Label 0 finishes SolveExpression by
        /// adding OriginalStructure. Label 1 is the CallXOperator path of id 1, running RunQuery
        /// once for each frame. Any other label returns null.
        /// </summary>
        public override Flowable
        call(int label, object[] state, Sexp arg)
        {            
        Flowable result = null;

            
            switch (label)
            {
                case 1:
                    // The adjoined environment is first stored in InternalFunction's static
                    // addjoinresult field, which every closure shares, and is then used from
                    // there.
                    InternalFunction.addjoinresult =
                        env.adjoin((Frame)arg.getHead());
                    result = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = BindExpression(
                                    (Sexp)state[0],
                                    (Frame)arg,
                                    (Environment)state[1],
                                    (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses the body in apply and call. It is copied by getcopy, so a copy dispatches the
        /// same way.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is accepted but not stored, and only env reaches the base class.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Each case turns args into a frame or the empty stream and runs the body only on a
        /// non-empty frame. The exp parameter is a mode marker here, compared with CallXOperator,
        /// and is not an expression to evaluate.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable arg = null;

            switch (closureid)
            {
                case 2:
                    arg = FirstArgument(args, env, globals);
                    
                    if (arg != KStream.theEmptyStream)
                    {
                        result = ApplyFirstGoal(
                                        env.adjoin((Frame)arg.getHead()),
                                        globals
                                        );
                            
                    }
                    
                    break;                
                case 1:
                    arg = SolveCompound(args, env, globals);
                    
                    if (arg != KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode, only the first frame from SolveCompound is
                        // used. In that mode every frame is passed lazily to call label 1.
                        if (! (exp == SymbolNames.CallXOperator))
                        {
                            result = RunQuery(env.adjoin((Frame)arg.getHead()), globals);
                        }
                        else
                        {
                           result = arg.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    
                    break;                
                case 0:
                    arg = FirstBinding(args, env, globals);
                    
                    if (arg != KStream.theEmptyStream)
                    {
                        result = Simplify(env.adjoin((Frame)arg.getHead()), globals);
                    }
                    
                    break;                
            }
            // Fallback when the arguments did not match: CallXOperator mode gives the empty
            // stream, a SymbolAtom marker is returned unchanged, and anything else raises
            // OutOfTheLanguageException. If closureid is not 0, 1 or 2, arg stays null and this is
            // skipped.
            if (arg == KStream.theEmptyStream)
            {
                if ((exp == SymbolNames.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebinds the same closureid to another environment. The null globals has no effect
        /// because the constructor ignores globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Zero-argument goal that forwards to the DelegateModifierTarget closure in its captured
    /// environment. NilTypeConstructor installs it as ResultTo.
    /// </summary>
    [System.Serializable]
    public class NullaryGoalClosure
        : ClosureAtom
    {
        public Flowable
        NullaryBody
        (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.DelegateModifierTarget).apply(Compound.nil, null, globals);
        }
        public int closureid = 0;

        public NullaryGoalClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable arg = null;

            switch (closureid)
            {
                case 0:
                    
                    // Only an empty argument list matches. The empty PairFrame is adjoined, so the
                    // body runs in a fresh scope with no new bindings.
                    if ((((object)(args)) == Compound.nil))
                    {
                        arg = PairFrame.nil;

                        result = NullaryBody(
                                        env.adjoin((Frame)arg.getHead()),
                                        globals
                                        );
                    }
                    else
                    {
                        arg = KStream.theEmptyStream;
                    }
                    
                    break;                
            }
            // Same fallback rules as RuleClosure.apply. Any non-empty args reaches this point.
            if (arg == KStream.theEmptyStream)
            {
                if ((exp == SymbolNames.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new NullaryGoalClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor tied to DelegateModifierKeyword. Its instances accept no fields and answer
    /// ResultTo through NullaryGoalClosure.
    /// </summary>
    [System.Serializable]
    public class NilTypeConstructor
        : TypeConstructor
    {
        /// <summary>
        /// Creating the constructor already binds ModifierDeclaration in env. This then also binds
        /// the given functor to the same instance and returns what defineVariable returns.
        /// </summary>
        public static Flowable DefineUnitType(SymbolAtom functor, Environment env, Globals globals)
        {
            return 
                    env.defineVariable
                    (functor, 
                    new NilTypeConstructor(env, globals));
        }

        /// <summary>
        /// The IsInitialized guard means ResultTo is defined only once per environment, so running
        /// the body again does not replace the method.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
        
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.ResultTo, new NullaryGoalClosure(0, env, globals));

            }
            
        }
        
        /// <summary>
        /// Matches only a nil compound and yields an empty frame, so () succeeds and any argument
        /// list gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if ((((object)(exp)) == Compound.nil))
            {
                    return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The constructor has a side effect: besides setting env, globals and type, it defines
        /// ModifierDeclaration in the given environment as this instance. A later construction in
        /// the same environment rebinds that name.
        /// </summary>
        public NilTypeConstructor(Environment e, Globals g)
            : base(SymbolNames.DelegateModifierKeyword)
        {
            env = e;
            globals = g;
            type = SymbolNames.ModifierDeclaration;
            e.defineVariable(SymbolNames.ModifierDeclaration, this);
        }
    }

    /// <summary>
    /// Zero-argument goal like NullaryGoalClosure, but it forwards to the MulticastModifierTarget
    /// closure instead.
    /// </summary>
    [System.Serializable]
    public class FirstGoalClosure
        : ClosureAtom
    {
        public Flowable
        FirstBody
        (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.MulticastModifierTarget).apply(Compound.nil, null, globals);
        }
        public int closureid = 0;

        public FirstGoalClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same empty-argument check and fallback as NullaryGoalClosure.apply.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable arg = null;

            switch (closureid)
            {
                case 0:
                    
                    if ((((object)(args)) == Compound.nil))
                    {
                        arg = PairFrame.nil;

                        result = FirstBody(
                                        env.adjoin((Frame)arg.getHead()),
                                        globals
                                        );
                    }
                    else
                    {
                        arg = KStream.theEmptyStream;
                    }
                    
                    break;                
            }
            if (arg == KStream.theEmptyStream)
            {
                if ((exp == SymbolNames.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new FirstGoalClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Mirrors NilTypeConstructor but uses MulticastModifierKeyword and registers FirstGoalClosure
    /// as ResultTo.
    /// </summary>
    [System.Serializable]
    public class EmptyTypeConstructor
        : TypeConstructor
    {
        /// <summary>
        /// Binds the functor to a new EmptyTypeConstructor, whose constructor has already bound
        /// ModifierDeclaration in env.
        /// </summary>
        public static Flowable DefineEmptyType(SymbolAtom functor, Environment env, Globals globals)
        {
            return 
                    env.defineVariable
                    (functor, 
                    new EmptyTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
        
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.ResultTo, new FirstGoalClosure(0, env, globals));

            }
            
        }
        
        /// <summary>
        /// Succeeds only on a nil compound, returning an empty frame. Any other input gives the
        /// empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if ((((object)(exp)) == Compound.nil))
            {
                    return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Like NilTypeConstructor, constructing an instance defines ModifierDeclaration in the
        /// given environment as this instance.
        /// </summary>
        public EmptyTypeConstructor(Environment e, Globals g)
            : base(SymbolNames.MulticastModifierKeyword)
        {
            env = e;
            globals = g;
            type = SymbolNames.ModifierDeclaration;
            e.defineVariable(SymbolNames.ModifierDeclaration, this);
        }
    }

    /// <summary>
    /// Zero-argument goal that calls PropertyPageTarget with values already bound in its captured
    /// environment.
    /// </summary>
    [System.Serializable]
    public class ChainedGoalClosure
        : ClosureAtom
    {
        public Flowable
        ChainBody
        (Environment env, Globals globals)
        {
            // Builds the four-element list (PageName FieldsName EventsName ClassKeyword) from the
            // values looked up in env, in that order, and applies PropertyPageTarget to it.
            return env.lookupVariable(SymbolNames.PropertyPageTarget).apply(env.lookupVariable(SymbolNames.PageName).crossCons(env.lookupVariable(SymbolNames.FieldsName).crossCons(env.lookupVariable(SymbolNames.EventsName).crossCons(env.lookupVariable(SymbolNames.ClassKeyword).crossCons(Compound.nil)))), null, globals);
        }
        public int closureid = 0;

        public ChainedGoalClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable arg = null;

            switch (closureid)
            {
                case 0:
                    
                    if ((((object)(args)) == Compound.nil))
                    {
                        arg = PairFrame.nil;

                        result = ChainBody(
                                        env.adjoin((Frame)arg.getHead()),
                                        globals
                                        );
                    }
                    else
                    {
                        arg = KStream.theEmptyStream;
                    }
                    
                    break;                
            }
            if (arg == KStream.theEmptyStream)
            {
                if ((exp == SymbolNames.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies keep closureid but take the new environment. The four looked-up names must be
        /// bound there before apply runs.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChainedGoalClosure(closureid, env, null);
        }
    }
}
