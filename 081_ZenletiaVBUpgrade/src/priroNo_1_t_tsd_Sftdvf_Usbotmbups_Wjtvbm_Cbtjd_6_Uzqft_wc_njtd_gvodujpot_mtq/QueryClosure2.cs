/*
 * Implements four small closures chosen by closureid. Each one matches a one-element argument list
 * and builds its result in this closure's environment extended with the match's frame. apply sends
 * control to a binder method, which returns a frame on a match or theEmptyStream otherwise, and
 * then to a result method that reads variables from env.adjoin of that frame. Case 1 also filters
 * the argument through the function bound to StringQ. It continues through flatmap callbacks that
 * come back into call by label. When nothing matches, the exp argument picks the fallback: the
 * empty stream, exp itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    using System;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// A closure atom whose behaviour is fixed by the integer id it is built with. getcopy keeps
    /// that id, so a copy behaves the same in a new environment.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply. Only 0 through 3 have branches; any other value leaves
        /// bindings and result null, and apply returns null.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; getcopy relies on this by passing null.
		/// </summary>
		public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
			    base (env)
			{
				closureid = cid;
			}
        
        
        /// <summary>
        /// args is the argument list to match. exp is compared by reference against CallXOperator,
        /// and it also serves as the fallback value when the match fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Each case first calls a binder. The binder yields either a Frame (non-empty) or
            // theEmptyStream, and only a frame leads on to the result method.
            switch (closureid)
            {
                
                // Matches only when args is exactly one element that equalp
                // VbControlExtenderAttribute. For example, (A) with A equal to that constant gives
                // VbControlAttribute, while (A B) fails because cdr is not nil.
                case 3:
                    {
                        bindings = this.BindSingleArgument(args, this.env, globals);
                        if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // bindings is the frame the binder returned. getHead() is cast back to
                            // Frame, and that frame is adjoined onto the closure's environment.
                            result = this.ReturnConstantResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())), globals);
                        }
                    }
                    break;
                
                // Binds the single argument to Name and then looks Name up again, so a match
                // returns the argument itself. For example, (foo) gives foo.
                case 2:
                    {
                        bindings = this.BindFirstArgument(args, this.env, globals);
                        if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            result = this.LookupBoundValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())), globals);
                        }
                    }
                    break;
                
                // Binds the single argument to StubName, but keeps the frame only if the StringQ
                // test accepts it. After that, the argument is resolved through SelectBranch.
                case 1:
                    {
                        bindings = this.ApplyToFirstArgument(args, this.env, globals);
                        if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // For any exp other than CallXOperator, only the first frame in
                            // bindings is used. Under CallXOperator, every frame in the stream is
                            // mapped through call label 1 instead.
                            if ((exp != SymbolAtoms.CallXOperator))
                            {
                                result = this.SelectBranch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())), globals);
                            }
                            else
                            {
                                // The GenericInternalFunction routes each element back to call
                                // with label 1. Its state carries globals, which call reads back
                                // as state[0].
                                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                                this,
                                                1,
                                                globals));
                            }
                        }
                    }
                    break;
                
                // Binds the single argument to StubName and returns it unchanged. This is the same
                // result as case 2, but through a different variable.
                case 0:
                    {
                        bindings = this.BindCurrentArgument(args, this.env, globals);
                        if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            result = this.LookupCurrentArgument(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())), globals);
                        }
                    }
                    break;
            }
            // Reached both when the chosen binder fails and after a successful branch. In the
            // successful case bindings is a frame, so this block does not fire.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Under CallXOperator a failed match yields an empty stream and not an error.
                if ((exp == SymbolAtoms.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol falls through unchanged. For example, a failed case 0
                    // called with exp equal to some symbol S returns S.
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any non-symbol exp with no matching argument list is rejected here.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
		/// <summary>
		/// Continuation entry used by the flatmap calls above. label picks the step, state holds
		/// what was captured when the GenericInternalFunction was built, and arg is the stream
		/// element being mapped. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (
			int label, 
			object[] state, 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result	= null;
			
			switch (label)
			{
                
                case 1:
                    {
                        // The adjoined environment is first assigned to the static
                        // InternalFunction.addjoinresult. It stays visible there after this call,
                        // until the next assignment.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = SelectBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    }
                    
                break;
                
                // Label 0 is the per-element filter from ProcessMatchResult: state[0] is the
                // matched frame.
                case 0:
                    {
                        // Any element other than the FALSE object keeps the frame, and FALSE drops
                        // it. For example, StringQ results (FALSE, T) yield the frame once.
                        if ((arg != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                        {
                            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]);
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    
                break;
                
            }
            return result;
		}
        
        /// <summary>
        /// The check requires a non-nil list with nil cdr and a car equalp to
        /// VbControlExtenderAttribute. On a match it returns the empty PairFrame.nil, because
        /// nothing needs binding; it only signals success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.VbControlExtenderAttribute))))))))
            {
                return res;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores env and globals; a successful case 3 always yields the same constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstantResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbControlAttribute;
        }
        
        /// <summary>
        /// Succeeds on any single-element list, whatever the element. A nil list or a longer list
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // addBinding's return value is assigned back, so the binding is kept in res; that
                // updated frame is what gets returned.
                res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolAtoms.Name,
                                    exp.car));
                return res;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reads back the value bound to Name by BindFirstArgument, once that frame has been
        /// adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.Name);
        }
        
        /// <summary>
        /// Same single-element check as the other binders. It then binds StubName to the element
        /// and runs the StringQ guard on the resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.ProcessMatchResult(this.BindMatchFrame(exp.car, res, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Turns a candidate frame into either that frame or theEmptyStream, depending on what
        /// StringQ returns for StubName. A multi-valued answer is filtered element by element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            result = null;
            // The test runs in env extended with the candidate frame, so StubName resolves to the
            // matched argument.
            result = this.ApplyToEmptyArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)), globals);
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single answer is compared with FALSE by reference. Anything else counts as
                // acceptance, and the frame itself becomes the result.
                if (result.isSingletonStream())
                {
                    if ((result == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        result = matchresult;
                    }
                }
                else
                {
                    // For several answers, each one is sent to call label 0 with the frame as
                    // state. This gives one copy of the frame for each non-FALSE answer.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    0,
                                    matchresult));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a one-element argument list from StubName's value with crossCons and applies the
        /// StringQ function to it, passing null for exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Adds the StubName binding to cframe and returns the extended frame as a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                SymbolAtoms.StubName,
                                exp));
            return cframe;
        }
        
        /// <summary>
        /// Calls IsKeywordInConflictInContext on StubName and compares the head of the result with
        /// FALSE. If it is FALSE, the name is returned as is. Otherwise RsGetRenamedIdentifier is
        /// applied to the name and its result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((env.lookupVariable(SymbolAtoms.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
                        ? env.lookupVariable(SymbolAtoms.StubName) : env.lookupVariable(SymbolAtoms.RsGetRenamedIdentifier).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        
        /// <summary>
        /// Same match as BindFirstArgument, except the single element is bound to StubName instead
        /// of Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolAtoms.StubName,
                                    exp.car));
                return res;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns StubName's value from the environment built from BindCurrentArgument's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCurrentArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StubName);
        }
        
        /// <summary>
        /// Builds a fresh instance with the same closureid over the given environment. The null
        /// globals is harmless, because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
        
    }
}
