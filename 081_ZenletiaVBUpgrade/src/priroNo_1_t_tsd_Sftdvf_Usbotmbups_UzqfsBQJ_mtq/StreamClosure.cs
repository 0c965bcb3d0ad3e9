/*
 * Implements a closure that, when applied, checks that its single argument is a DimList form,
 * walks that form's arguments frame by frame, and binds the whole form to SymbolD in each
 * resulting frame. apply drives the chain EvaluateExpression, FlatMapResult,
 * CheckFunctorAndEvaluate, EvaluateArguments and EvaluateSequence. Each resulting frame is
 * adjoined to the captured environment, and ExecuteBoundVariable then looks up SymbolD there and
 * passes it with Dims to MUtils.the_sexecuting. When a step yields several frames, the remaining
 * work is deferred through GenericInternalFunction objects that call back into call with a numeric
 * label and a saved state array, so those labels and array layouts must stay in step with call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    using _root = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;

    /// <summary>
    /// Serializable closure whose behaviour is chosen by closureid, working over the environment
    /// handed to the base ClosureAtom constructor.
    /// </summary>
    [System.Serializable]
    public class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply; only 0 has a case, so for any other id apply leaves fencl
        /// and result null and returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// This constructor creates the environment protected inside the closure.
        /// </summary>
        /// 
        /// <param name="cid">
        /// Is the id of the closure to be created. This id is used to select which
        /// function to execute when joining a new frame.
        /// </param>
        /// 
        /// <param name="env">
        /// The closure's encapsulated environment.
        /// </param>
        public StreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            // The globals argument is not stored, which is why getcopy can pass null.
            closureid = cid;
        }

        /// <summary>
        /// Applies a closure to create a new flowable involving extensions
        /// to the current environment (this).
        /// </summary>
        /// 
        /// <param name="args">Are the arguments given to the closure.</param>
        /// 
        /// <param name="exp">
        /// Are the expressions to be evaluated and returned with a new joined
        /// environment.
        /// </param>
        /// 
        /// <returns>Returns a flowable with extensions to the environment.</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable fencl = null;

            switch(closureid)
            {
                case 0:
                    // Yields the empty stream unless args holds exactly one expression that passes
                    // the DimList check; otherwise a stream of frames, each binding SymbolD.
                    fencl = EvaluateExpression(args, env, globals);
                    if (fencl != KStream.theEmptyStream)
                    {
                        // For anything other than CallXOperator only the first frame is used: it
                        // is adjoined to the captured env and evaluated at once.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            return ExecuteBoundVariable(env.adjoin((Frame) fencl.getHead()), globals);
                        }

                        else
                        {
                            // For CallXOperator every frame goes through label 2 in call, and
                            // flatmap merges the results.
                            result = fencl.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }

            // On empty input, CallXOperator gives the empty stream, a bare symbol is returned
            // unchanged, and any other expression raises OutOfTheLanguageException.
            if (fencl == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }

                else if(exp is SymbolAtom)
                {
                    return exp;
                }

                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Builds a closure with the same id over another environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosure(closureid, env, null);
        }

        public Flowable EvaluateExpression(Compound exp, Environment env, Globals globals)
        {
            Frame framepat = PairFrame.nil;

            // Example: args (x) takes this branch with x, while args () or (x y) give the empty
            // stream; the walk starts from the empty frame PairFrame.nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return FlatMapResult(exp.car, framepat, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FlatMapResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;

            result = CheckFunctorAndEvaluate(exp, cframe, env, globals);

            // The exp saved in the state is this method's own parameter, not the checked form, so
            // label 1 binds the whole expression to SymbolD in each frame.
            return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // addBinding returns the extended frame, which is passed back as a one-frame Flowable;
            // the cast throws InvalidCastException if exp is not a Flowable.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolD, (Flowable) exp));
            return cframe;
        }


        public Flowable CheckFunctorAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the helper is cast to Compound and its cdr, the argument
            // list, is walked; a null result means the functor check failed.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DimList)) != null)
            {
                return EvaluateArguments(((Compound) exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the remaining list and iseg; iseg is only carried
            // along in the continuation state.
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }

        public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame aframe = cframe;

            // Each element goes through PassThroughFrame; a singleton result becomes the current
            // frame and the loop continues, while a multi-frame result hands the rest of the list
            // to label 0 for each frame.
            while (exp != Compound.nil)
            {
                if ((result = PassThroughFrame(exp.car, aframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;

                    if (result.isSingletonStream())
                    {
                        aframe = (Frame) result.getHead();
                    }

                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }

                else
                {
                    // An empty result stops the walk with elements left, so FinishSequence yields
                    // the empty stream.
                    return FinishSequence(exp, cframe, env, globals);
                }
            }

            // The list is exhausted here, so FinishSequence returns the cframe given on entry.
            return FinishSequence(exp, cframe, env, globals);
        }

        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the incoming frame unchanged, so every element keeps the current frame.
            return cframe;
        }

        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-nil list means the walk stopped early, which counts as failure.
            if (exp == Compound.nil)
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExecuteBoundVariable(Environment env, Globals globals)
        {
            // Reads SymbolD from the given environment, so the binding frame must already have
            // been adjoined to it.
            return MUtils.the_sexecuting(SymbolCatalog.Dims, env.lookupVariable(SymbolCatalog.SymbolD));
        }

        #region Internal Functions

        /// <summary>
        /// Continuation entry for GenericInternalFunction; each label's state indices match the
        /// arrays built in EvaluateSequence for 0, FlatMapResult for 1 and apply for 2.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0:
                    result = EvaluateSequence(
                        (Compound) state[0], //exp
                        (Compound) state[1], // iseg
                        (Frame) arg,
                        (Environment) state[2],
                        (Globals) state[3]
                        );
                    break;
                case 1:
                    result = BindExpression(
                        (Sexp) state[0], //exp
                        (Frame) arg,
                        (Environment) state[1],
                        (Globals) state[2]
                        );
                    break;
                case 2:
                    // The joined environment is written to the static
                    // InternalFunction.addjoinresult, shared by all instances, and then read back
                    // on the next line.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExecuteBoundVariable(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }

            return result;
        }

        #endregion

    }
}
