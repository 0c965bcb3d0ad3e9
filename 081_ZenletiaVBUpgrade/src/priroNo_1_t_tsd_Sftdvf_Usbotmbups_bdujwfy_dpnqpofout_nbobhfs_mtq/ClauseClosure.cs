/*
 * Splits a string at each occurrence of one delimiter character, and answers the project queries
 * behind four closure entries that apply selects by closureid. apply matches the arguments into a
 * frame, extends the closure environment with that frame and runs a body that looks up helper
 * functions in that environment. Entry 3 splits lazily: InterleaveClauses returns the first
 * match's frame interleaved with a GenericPromise, whose call resumes the scan after that match.
 * If the arguments do not match, apply returns an empty stream or the symbol itself, or throws,
 * depending on the caller expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;

    /// <summary>
    /// Each instance runs the one entry chosen by closureid, and its bodies extend the environment
    /// inherited from ClosureAtom.
    /// </summary>
    [Serializable]
    public class ClauseClosure : ClosureAtom
    {
        /// <summary>
        /// Takes exactly one argument. A nil list, or one with more than one element, gives the
        /// empty stream, which apply treats as a failed match.
        /// </summary>
        public Flowable EvaluateQuery(Compound exp, Environment env, Globals globals)
        {
            Frame frame0 = PairFrame.nil;
        
            if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
            {
                return EvaluateAtom(exp.car, frame0, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a string argument can be split; any other atom gives no frames.
        /// </summary>
        public Flowable EvaluateAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveClauses(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Moves exp through the characters while iseg stays at the start, so each prefix is the
        /// segment from iseg to the delimiter. Example, for characters a b D c D e where D is the
        /// character EvaluateClause matches: the first frame binds PrjName to a b and RightSide to
        /// c D e. The promise then yields PrjName a b D c with RightSide e. The last resumption
        /// scans e, reaches nil and ends with the empty stream.
        /// </summary>
        public Flowable InterleaveClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame0 = cframe;
            Flowable theResult1 = null;
            // The segment object is bound once and its end is moved with setEnd, so the PrjName
            // binding follows the scan position without being bound again.
            SegmentAtom continuation = new SegmentAtom(iseg, exp);
        
            cframe = cframe.addBinding(new Binding(LispSymbols.PrjName, continuation));
        
            while (!(exp == Compound.nil))
            { 
                if ((theResult1 = EvaluateClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable ch = theResult1;
                    ClauseClosure fx = this;
                    int label = 0;
                    // The promise keeps the frame from before this call's binding, so the resumed
                    // call binds a fresh segment instead of the one changed here. Label 0 sends it
                    // back through call.
                    object[] state = new object[] {exp, iseg, frame0, env, globals};
                    return ch.interleave( new GenericPromise(fx, label, state) );
                }
                else
                {
                    exp = exp.cdr;
                    continuation.setEnd(exp);
                }
            }
            // exp is nil here, so this gives the empty stream and ends the interleaved sequence.
            return EvaluateClause(exp, cframe, env, globals);
        }
        public Flowable EvaluateClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the first character equals the delimiter constant. The delimiter
            // is dropped before the rest is bound.
            if (!(exp == Compound.nil || (!exp.car.equalp(ComponentServerConstants.m252108))))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RightSide to everything after the delimiter and returns the frame as the result;
        /// iseg is not read.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.RightSide, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Turns the PrjName segment into a list, builds a string from it, and passes that string
        /// as the only argument to IsPrjFromCompServer.
        /// </summary>
        public Flowable JoinResults(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.PrjName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds ClassName to the single argument; any other argument count gives the empty stream.
        /// </summary>
        public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame0 = PairFrame.nil;
        
            if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
            {
                frame0 = frame0.addBinding(new Binding(LispSymbols.ClassName, exp.car));
                return frame0;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns FALSE when IsUserClass, looked up through the global symbol table, rejects
        /// ClassName. Otherwise it returns IsPrjFromCompServer on the global project name, so the
        /// class argument only gates the check.
        /// </summary>
        public Flowable TestCondition(Environment env, Globals globals)
        {
            return
        		(object)MUtils.the_sexecuting(LispSymbols.IsUserClass, env.lookupVariable(LispSymbols.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbols.ClassName).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : (Flowable)env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Stores the hash lookup of the global project name under the global-vars option.
        /// forceAllSolutions evaluates this definition before IsNull reads the variable.
        /// </summary>
        public Flowable ExecuteDefine(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(LispSymbols.CurrentGlobalVars, env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(LispSymbols.CurGlobalVarsOption).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            // A non-null stored value is returned as it is. A null one is replaced by the result
            // of calling InitGlobalVars with no arguments.
            return (object)env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.CurrentGlobalVars).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? (Flowable)env.lookupVariable(LispSymbols.CurrentGlobalVars) : env.lookupVariable(LispSymbols.InitGlobalVars).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Binds PrjName to the single argument, using the same one-argument rule as
        /// ExtractFirstArgument.
        /// </summary>
        public Flowable ExtractHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame0 = PairFrame.nil;
        
            if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
            {
                frame0 = frame0.addBinding(new Binding(LispSymbols.PrjName, exp.car));
                return frame0;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExecuteSubgoal(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(LispSymbols.CurProjectType, env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(env.lookupVariable(LispSymbols.ProjectTypeOption).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            // The choice runs in this order: a non-null cached project type wins. Otherwise a
            // PrjName that differs from the global project name gives StandardExe. Only the global
            // project itself calls InitProjectType.
            return (object)env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.CurProjectType).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? (Flowable)env.lookupVariable(LispSymbols.CurProjectType) : (object)env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(LispSymbols.PrjName).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? (Flowable)env.lookupVariable(LispSymbols.StandardExe) : env.lookupVariable(LispSymbols.InitProjectType).apply(Compound.nil, null, globals);
        }
    
        /// <summary>
        /// Chooses which entry apply runs: 3 splits a string, 2 tests a class, 1 loads global
        /// variables and 0 finds a project type.
        /// </summary>
        public int closureid = 0;
        public ClauseClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// The copy keeps the entry but binds the new environment. globals is passed as null
        /// because the constructor ignores it.
        /// </summary>
        override
        public ClosureAtom getcopy(Environment env)
        {
            return new ClauseClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Resumes deferred work by label: 0 continues the string scan for a GenericPromise, and 1
        /// runs JoinResults on one frame for a flatmap.
        /// </summary>
        override
        	public Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable theResult1 = null;
            switch (label)
            {
                case 1:
                {
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult, so it can be seen outside this call.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    theResult1 = JoinResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
            
                case 0:
                {
                    // state holds exp, iseg, frame0, env and globals in the order
                    // InterleaveClauses packed them. cdr skips the delimiter that was already
                    // matched.
                    theResult1 = InterleaveClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                }
            
            }
        
            return theResult1;
        }
    
        override
        	public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable fl = null;
        
            switch(closureid)
            {
                case 3:
				{
                    fl = EvaluateQuery(args, env, globals);
                    if (!(fl == KStream.theEmptyStream))
                    {
                        // Outside a CallXOperator context only the first split is used. Under it,
                        // flatmap sends every split through call label 1 and combines the results.
                        if (!(exp == LispSymbols.CallXOperator))
                        {
                            retval = JoinResults(env.adjoin((Frame)fl.getHead()), globals);
                        }
                        else
                        {
                            Flowable ch = fl;
                            ClauseClosure fx = this;
                            int label = 1;
                            object[] state = new object[] {globals};
                            retval = ch.flatmap(new GenericInternalFunction(fx, label, state));
                        }
                    }
                    break;
				}
                case 2:
				{
                    fl = ExtractFirstArgument(args, env, globals);
                    if (!(fl == KStream.theEmptyStream))
                    {
                        retval = TestCondition(env.adjoin((Frame)fl.getHead()), globals);
                    }
                    break;
				}
                case 1:
				{
                    // Entry 1 takes no arguments; any argument counts as a failed match.
                    if (args == Compound.nil)
                    {
                        fl = PairFrame.nil;
                        retval = ExecuteDefine(env.adjoin((Frame)fl.getHead()), globals);
                    }
                    else
                    {
                        fl = KStream.theEmptyStream;
                    }
                    break;
				}
                case 0:
				{
                    fl = ExtractHead(args, env, globals);
                    if (!(fl == KStream.theEmptyStream))
                    {
                        retval = ExecuteSubgoal(env.adjoin((Frame)fl.getHead()), globals);
                    }
                    break;
				}
            }
        
            // A failed match gives no solutions under CallXOperator and returns the caller
            // expression when it is a symbol. Any other caller expression is thrown as outside the
            // language.
            if (fl == KStream.theEmptyStream)
            {
                if((exp == LispSymbols.CallXOperator))
                {
                    retval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {                
                    throw new OutOfTheLanguageException(exp);
                }
            }
        
            return retval;
        }
    }
}
