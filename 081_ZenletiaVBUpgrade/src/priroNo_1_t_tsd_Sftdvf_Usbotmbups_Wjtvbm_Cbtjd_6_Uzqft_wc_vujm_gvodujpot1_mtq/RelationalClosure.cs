/*
 * Implements four relational builtins in one closure class, with closureid picking the behaviour
 * in apply. Each case first checks that exactly one argument was passed and binds it into a fresh
 * frame. The case body then runs in the closure's environment adjoined with that frame and yields
 * Globals.TRUE, Globals.FALSE or a stream. Case 3 lazily interleaves two constructor-pattern
 * matches and feeds the frames to a structure test; cases 1 and 0 fetch a type through the symbol
 * table and match its shape. Stream continuations come back through call, keyed by labels 0 to 3,
 * with their captured values in the state array.
 */
using System; using Zenletia.Kablok.Runtime.utils; using Zenletia.Kablok.Runtime.exceptions;    using Zenletia.Kablok.Runtime.matcher; using Zenletia.Kablok.Runtime.parser.sexpressions; using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; using Zenletia.Kablok.Runtime.evaluator; using Zenletia.Kablok.Runtime.evaluator.environments; using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {

    [Serializable]
	public class RelationalClosure : ClosureAtom {

		/// <summary>
		/// Chooses the branch in apply: 3, 2, 1 or 0. Any other value matches no case, so no
		/// argument binding is attempted.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only cid is kept here, and env is passed on to the
		/// base closure.
		/// </summary>
		public RelationalClosure(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Binds the arguments first and runs the case body only if binding gave something other
		/// than the empty-stream singleton. The result of the first frame's head is used, except in
		/// case 3 under Callxoperator, where every frame is processed.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {

			Flowable res_exp = null;
            Flowable res_args = null;

            switch (closureid) {
                case 3:
 					res_args = EvalSingleArgument(args, env, globals);
					// The identity check against KStream.theEmptyStream is how every binder in
					// this class reports a failed match.
					if (res_args != (KStream.theEmptyStream)){
                        // Outside Callxoperator only the first matching frame is tested; under
                        // Callxoperator all frames are flat-mapped through call label 3.
                        if (exp != SymbolAtoms.Callxoperator) {
							res_exp = ApplyLookedUpProcedure(env.adjoin((Frame)((Flowable)res_args).getHead()), globals);
							}
	 					else {
							res_exp = ((Flowable)res_args).flatmap(new GenericInternalFunction(this, 3, globals));
							}
   					}
					break;
				case 2:
 					res_args = BindFirstElement(args, env, globals);
					if (res_args != (KStream.theEmptyStream)){
						res_exp = ReturnFalse(env.adjoin((Frame)((Flowable)res_args).getHead()), globals);
					} break;
				case 1:
 					res_args = BindSecondElement(args, env, globals);
					if (res_args != (KStream.theEmptyStream)){
						res_exp = DefineAndTestSolutions(env.adjoin((Frame)((Flowable)res_args).getHead()), globals);
					} break;
				case 0:
 					res_args = BindTypedFirstArgument(args, env, globals);
					if (res_args != (KStream.theEmptyStream)){
						res_exp = SolveAndCheck(env.adjoin((Frame)((Flowable)res_args).getHead()), globals);
					} break;
			}
 
		// When binding fails, Callxoperator gets an empty stream, a symbol expression is returned
		// unchanged, and any other expression raises OutOfTheLanguageException.
		if (res_args == (KStream.theEmptyStream)){
			if (exp == SymbolAtoms.Callxoperator)
				res_exp = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				res_exp = exp;
			else
				throw new OutOfTheLanguageException(exp);
				}

   	 		return (Flowable)res_exp;
         }    

        /// <summary>
        /// Continuation entry point for GenericInternalFunction and GenericPromise objects created
        /// with this closure. The state array holds the extra values given at their creation, in
        /// the same order.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 3:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult before it is used, so that field holds the
                    // last frame processed here.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ApplyLookedUpProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    result = BindFirstArgument((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = ForwardToCheckedExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    result = BindFromExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

 	/// <summary>
 	/// Produces a closure with the same closureid bound to a different environment; passing null
 	/// for globals is harmless because the constructor ignores it.
 	/// </summary>
 	public override ClosureAtom getcopy (Environment env) {
 		return new RelationalClosure(closureid, env, null);
    }


        public Flowable EvalSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // True only for exactly one argument: for (x), car is x and cdr is nil, so the check
            // passes; () and (x y) both yield the empty stream.
            if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
            {
                return EvalThenFlatMap(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvalThenFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable maxSolutions = null;

            // Gets frames from both constructor patterns before each one is tagged with the
            // matched expression.
            maxSolutions = InterleaveWithPromise(exp, cframe, env, globals);
            // Label 2 binds ConstType to the whole argument expression in every produced frame.
            return ((maxSolutions).flatmap((new GenericInternalFunction(this, 2, exp, env, globals))));
        }

        public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // ConstType is later read by ApplyLookedUpProcedure to run the structure test.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ConstType, (Flowable)exp));
            return cframe;
        }

        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame closureCframe = cframe;
            Flowable results = null;

            results = CheckFunctorThenBody(exp, cframe, env, globals);
            // The dotted-constructor match is deferred in a promise (label 1), so results from the
            // plain-constructor match come first and the two streams are interleaved rather than
            // joined.
            return results.interleave(new GenericPromise(this, 1, exp, closureCframe, env, globals));
        }

        public Flowable ForwardToCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckAndSkipFunctor(exp, cframe, env, globals);
        }

        public Flowable CheckAndSkipFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only an expression whose functor is ConstructorDotKeyword; the elements
            // after the functor are then checked for count.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ConstructorDotKeyword)) != null)
            {
                return ReturnFrameIfPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFrameIfPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exactly two elements follow the functor, and it returns the frame
            // with no new bindings.
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable CheckFunctorThenBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches an expression whose functor is ConstructorKeyword; anything else gives the
            // empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ConstructorKeyword)) != null)
            {
                return BodyAfterFunctor(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BodyAfterFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one element after the functor; that element is skipped and whatever
            // follows it becomes the parameter segment.
            if (!((object)exp == (object)Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentAsRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Params to a segment running from exp to nil, that is, every element left after
            // the skipped one.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }


        public Flowable ApplyLookedUpProcedure(Environment env, Globals globals)
        {
            // Runs the IsAStruct test on the expression bound to ConstType by label 2.
            return MUtils.the_sexecuting((SymbolAtoms.IsAStruct), (env.lookupVariable(SymbolAtoms.ConstType)));

        }

        public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
            {
                // Binds Type to the single argument for case 2, whose body does not read it.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream; ;
            }
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            // Case 2 yields Globals.FALSE whenever exactly one argument was given.
            return Globals.FALSE;
        }
        public Flowable BindSecondElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
            {
                // For case 1 the single argument is bound as Func, the operand of the type lookup
                // below.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Func, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Looks up GetType in the symbol table, applies it to a one-element list holding Func,
        /// forces all its solutions and stores the result as Type in env. It then returns TRUE only
        /// when HasSolution's head is Globals.FALSE, which inverts the shape check.
        /// </summary>
        public Flowable DefineAndTestSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.Type, MUtils.the_sexecuting((SymbolAtoms.GetType), (env.lookupVariable(SymbolAtoms.SymbolTable))).
apply((env.lookupVariable(SymbolAtoms.Func).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            return (((HasSolution(env, globals).getHead() != (Flowable)Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE));
        }

        public Flowable HasSolution(Environment env, Globals globals)
        {
            // Reads the head of the stored Type, meaning only the first solution is checked.
            Sexp args = (env.lookupVariable(SymbolAtoms.Type).getHead());
            Flowable results = null;
            Frame emptyFrame = PairFrame.nil;

            // Success means the type matched the AmpersandFunType shape below.
            if ((results = MatchFunctorList(args, emptyFrame, env, globals)) != (KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                results = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchFunctorList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires an AmpersandFunType functor; its operands are then walked by
            // ProcessListElements.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)
            {
                return ProcessListElements(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessListElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                // The first operand must be an AmpersandVoid form with no arguments, and label 0
                // binds the remaining operands as Rest. With no operands at all the match fails.
                return (CheckFunctorThenEnd(exp.car, cframe, env, globals).flatmap((new GenericInternalFunction(this, 0, exp.cdr, env, globals))));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindFromExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindExpressionSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest covers every operand after the first; the binding is made only to complete the
            // match.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable CheckFunctorThenEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches an AmpersandVoid functor, and RequireEmptyArguments then insists nothing
            // follows it.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandVoid)) != null)
            {
                return RequireEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RequireEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An AmpersandVoid form with any argument fails; the bare form returns the frame
            // unchanged.
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTypedFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Holds true when the argument count is not exactly one, the same test used by the
            // other binders.
            bool test42492 = ((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil));

            if (!test42492)
            {
                {
                    // Reused to hold the negated VbUserType check, so the argument is bound as
                    // Type only if it is a user type.
                    test42492 = !AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals);

                    if (!test42492)
                    {
                        cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveAndCheck(Environment env, Globals globals)
        {
            return this.SolveHeadAndCheck(env, globals);
        }

        /// <summary>
        /// Applies the symbol table's GetType to a one-element list holding Type, keeps only the
        /// first result and checks it for the TypeDefinitionArrow shape, returning Globals.TRUE on
        /// a match and Globals.FALSE otherwise.
        /// </summary>
        public Flowable SolveHeadAndCheck(Environment env, Globals globals)
        {
            Sexp args = MUtils.the_sexecuting((SymbolAtoms.GetType), (
                env.lookupVariable(SymbolAtoms.SymbolTable))).apply((
                    (env.lookupVariable(SymbolAtoms.Type).crossCons(
                    ((Flowable)Compound.nil)))), null, globals).getHead();
            Flowable results = null;
            Frame emptyFrame = PairFrame.nil;

            if ((results = CheckAndCollectArgs(args, emptyFrame, env, globals)) != (KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                results = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable CheckAndCollectArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Any result whose functor is not TypeDefinitionArrow leaves the empty stream and so
            // gives Globals.FALSE.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionArrow)) != null)
            {
                return CollectArgumentSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable CollectArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgumentSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is bound to every operand after the arrow functor, and even no operands count
            // as a match, so only the functor decides the outcome.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

    }
}
