/*
 * A closure atom whose apply runs one of three argument-matching routines chosen by closureid.
 * Each routine builds a frame of bindings from the argument list, adjoins it to the closure's
 * environment and reads a value back out. Routine 2 binds the first argument under TypeSymbol; if
 * that value passes the functor check against TypeDotSymbol, it binds the rest segment and the
 * whole expression, then executes ReduceSymbol on it. Routine 1 accepts a TypeAmpSymbol form with
 * a two-element operand pair and yields the second operand, and routine 0 binds and looks up the
 * first argument under TheTypeSymbol. Stream steps come back into the class through call, and when
 * a routine's binding fails, apply falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq {
	[System.Serializable]
	public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{


        /// <summary>
        /// Chooses the branch of apply: 0, 1 or 2. Any other value leaves both hpair and results
        /// null, so apply returns null. It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base closure, where apply reads it as env; only cid is
        /// stored here.
        /// </summary>
        public DispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
            
			closureid = cid;
		}

		

		/// <summary>
		/// Requires at least two list elements (the cdr check) but binds only the first, under
		/// TypeSymbol, in a fresh frame. For args (a b) the frame holds TypeSymbol→a; for (a) or an
		/// empty list the empty stream is returned, which apply reads as a failed match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
					exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    
                    aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    
                    return aframe;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Pass-through used by the closureid 2 branch; env already carries the TypeSymbol binding
		/// made by BindSingleArgument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBody( env, globals);
        }

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Reads the first argument back out of the environment that apply adjoined, so this
			// depends on BindSingleArgument having run first.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hpair = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// FlatMapExpression yields the empty stream when the value fails the TypeDotSymbol
			// functor check; otherwise its head frame holds the RestSymbol and TheTypeDotSymbol
			// bindings.
			if((hpair = 
					FlatMapExpression(exp, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)hpair.getHead());
				// Executes what MUtils.the_sexecuting gives for ReduceSymbol and the expression
				// bound under TheTypeDotSymbol, applying it to an empty argument list.
				return 
					Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
						SymbolRegistry.ReduceSymbol, env.lookupVariable(SymbolRegistry.TheTypeDotSymbol)).apply(
					  	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
									
			// No match: a nil frame is adjoined and the TypeSymbol value is returned as it came
			// in, so a non-matching argument passes through unchanged.
			hpair = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)hpair.getHead());
													
			return env.lookupVariable(SymbolRegistry.TypeSymbol);
		}



		/// <summary>
		/// Two-stage match: CheckFunctorAndRest produces a frame with the rest segment, then
		/// flatmap runs label 1 of call on each frame to add the expression under TheTypeDotSymbol.
		/// The state array order exp, env, globals must match the casts in call case 1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				FlatMapExpression(
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fpairs = null;

			fpairs = CheckFunctorAndRest(exp, cframe, 
												env, globals);

			return fpairs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
											1,
											new object[] { exp, env, globals }));
								  
		}
                         
		
		/// <summary>
		/// Reached only through call label 1; binds the expression as it was given to
		/// FlatMapExpression, not the functor-checked result, so the reduce step sees the full
		/// form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
					AddExpressionBinding(
						Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
						Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
						Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
						Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    SymbolRegistry.TheTypeDotSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));

			return cframe;
		}


		
		/// <summary>
		/// wfeFunctorCheckExpression returns null on a mismatch; on a match its result is cast to
		/// Compound and only its cdr, the arguments after the functor, goes on.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				CheckFunctorAndRest(
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
			if((exp = 
					Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolRegistry.TypeDotSymbol)) != null) {

				return ProcessRestArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} 

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				ProcessRestArguments(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // The same list is passed as both exp and iseg; BindSegment builds the segment from
            // exp.
            return BindSegment(exp, exp, cframe, env, globals);
		}

					
        /// <summary>
        /// Binds RestSymbol to a segment running from exp to nil, which is the whole argument list
        /// after the functor. The extended frame is returned as a Flowable, the element type the
        /// flatmap in FlatMapExpression iterates over.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				BindSegment(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol,
	                                       
                                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                                                                                exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

			return cframe;
		}

		
		
		
		/// <summary>
		/// Same two-element precondition as BindSingleArgument, but instead of binding the first
		/// argument it matches it as a TypeAmpSymbol form, starting from an empty frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
					exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

                    return CheckOperandFunctor(exp.car, aframe, env, globals);
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}



		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				CheckOperandFunctor(
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp = 
					Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
                        exp, SymbolRegistry.TypeAmpSymbol)) != null) {

				// On a match, only the operands after the functor reach BindOperandPair.
				return BindOperandPair((
                            
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, 
                            cframe, env, globals);
			} 

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
   
        
   
        /// <summary>
        /// Accepts exactly two operands whose first equals CachedCompounds.m206878 under equalp,
        /// and binds the second under TheTypeSymbol. Operands (m206878 x) give a frame with
        /// TheTypeSymbol→x; three operands, or two with a different first, give the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair
				(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                    var longitud = exp.Length() ;
                    // condution is true when the length is not 2, so the outer else is the
                    // wrong-length failure path.
                    bool condution = !(longitud == 2);
                    if(!condution)
                    {
                        condution = exp.car.equalp(CachedCompounds.m206878);
                        if (!condution)
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // Steps past the matched first operand so that exp.car is the second.
                            exp = exp.cdr;

                            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.TheTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                            exp = exp.cdr;
                            return cframe;
                        }
                        
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
		}

        /// <summary>
        /// Reads the operand that BindOperandPair bound; called both directly from apply and from
        /// call label 0.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(
                    SymbolRegistry.TheTypeSymbol);
        }
        /// <summary>
        /// Same shape as BindSingleArgument, except the first argument is bound under
        /// TheTypeSymbol, the name LookupBoundValue reads.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
					exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    
                    aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        SymbolRegistry.TheTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    
                    return aframe;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}



         /// <summary>
         /// Same lookup as LookupSecondVariable; closureid 0 uses this one.
         /// </summary>
         public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(
                       SymbolRegistry.TheTypeSymbol);
        }


		


        /// <summary>
        /// Continuation entry for GenericInternalFunction. The label selects the step, state holds
        /// the values captured when the function was built, and arg is the current stream element,
        /// a frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			
			switch(label) {
				case 1: 
					// state comes from FlatMapExpression as { exp, env, globals }.
					retval = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                                (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult before being cast back, so that field holds
					// the environment from the most recent label 0 call. Here state is { globals
					// }, built in apply for closureid 1.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					retval = 
						LookupSecondVariable(
							((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult)), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			  } // switch
			
			return retval;
		}

	

		
		/// <summary>
		/// args are the call's arguments, while exp is compared by reference against
		/// CallXOperatorSymbol and also serves as the fallback result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
																			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
																			Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hpair = null;
            bool condition; 
            switch (closureid) 
            {

                case 2:
                    hpair = BindSingleArgument(
                        args, env, globals);
                    // hpair is kept after the switch, because the check after it uses hpair to
                    // detect a failed match.
                    condition = hpair != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (condition)
                    {
                        results = EvaluateWithEnv(
                            env.adjoin((Kablok.Runtime.evaluator.environments.Frame)hpair.getHead()), globals);
                    }
                    break;

                case 1:
                    hpair = BindFirstOperand(args, env, globals);
                    condition = hpair != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (condition)
                    {
                        // Reference comparison. With CallXOperatorSymbol the result stays a
                        // stream, with every frame of hpair passed through call label 0; otherwise
                        // the operand is looked up once from the head frame.
                        condition =
                            exp == SymbolRegistry.CallXOperatorSymbol;

                        if (!condition)
                        {
                            results = LookupSecondVariable(
                                env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)hpair.getHead()), globals);
                        }
                        else
                        {
                            results = hpair.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals })
                            );

                        }
                    }
                    break;

                case 0:
                    hpair = BindSingleVariable(args, env, globals);
                    condition = hpair != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (condition)
                    {
                        results = LookupBoundValue(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)hpair.getHead()), globals);
                    }
                    break;
            }

            

			// Only a failed binding reaches this branch; a closureid outside 0..2 leaves hpair
			// null and skips it. A result that comes back empty after a successful bind is
			// returned as is.
			if (hpair == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
            { 
				if (exp == SymbolRegistry.CallXOperatorSymbol) 
                {
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
                else 
                {
					// An unmatched symbol atom is returned as itself; any other unmatched
					// expression throws.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
                    {
						results = exp;
					}else{                                               
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} //if 
				} //if 
			} 
						
			return results;
		}

				
		/// <summary>
		/// Rebinds the same dispatch routine to another environment; globals is passed as null,
		/// which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new DispatchClosure(closureid, env, null);
		}
    }
}
