/*
 * Answers a query closure in an s-expression evaluator with one of four behaviours, chosen by
 * closureid. In each behaviour, apply first checks that the argument list has exactly one element
 * and builds a frame from it. It then runs the chosen step in the closure's environment extended
 * by that frame. Id 3 matches a wrapper form and yields TRUE, and id 2 yields FALSE. Id 1 applies
 * a looked-up function to the argument with sixteen Keywords candidates in turn until a result is
 * not FALSE, and id 0 rewrites the argument by trying three pattern shapes in order. Deferred
 * steps come back through call, which dispatches on numeric labels that GenericInternalFunction
 * and GenericPromise objects store with their saved state, so every label must keep a matching
 * case in that switch.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    /// <summary>
    /// Instances differ only in closureid and in the environment handed to the base class. The
    /// matcher methods use one convention throughout: a Frame is returned as the success stream,
    /// and KStream.theEmptyStream means no match, which callers test by reference.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument-shape check for id 3. The negated test accepts only a one-element list: it
        /// fails for nil and for any list whose cdr is not nil. For (a) it matches a against the
        /// wrapper functor. For () or (a b) it returns theEmptyStream, and apply then handles the
        /// call as a shape mismatch.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty frame, so a successful result holds only the binding
            // that BindSegmentAtom adds.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Equivalent to exp not being nil while exp.cdr is nil; the same test recurs in every
            // method of this class that insists on exactly one element.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchWithFrame(exp.car, cframe, env, globals);
                    
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a form headed by the wrapper
        /// functor. Otherwise the returned expression is cast to Compound and its cdr, the
        /// functor's arguments, goes to BindRest. The assignment reuses the exp parameter for the
        /// checked form.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchWithFrame(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WrapperFunctor)) != null)
                return BindRest((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the functor's arguments as a single segment whatever their count. No length check
        /// follows, so once the wrapper functor matches, this step cannot fail.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds a binding of SegmentKey to a SegmentAtom spanning the argument list exp up to nil,
        /// and returns the extended frame as the success stream. For arguments (x y), SegmentKey
        /// maps to the segment x y.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment to cframe only feeds the return value; the caller's frame object is
            // not changed through this parameter.
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Final step for id 3 and for label 23. It ignores the extended environment it is given
        /// and yields the shared TRUE constant.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Argument-shape check for id 2. A one-element list yields the empty frame, which apply
        /// reads as success, and any other length yields theEmptyStream. The single element is
        /// neither inspected nor bound.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for id 2 once its argument shape is accepted: the shared FALSE constant, whatever
        /// the argument was.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Argument-shape check for id 1. For (a) it binds ArgumentVariable to a in a fresh frame,
        /// which ExpandPairs later reads back through the adjoined environment. For any other
        /// length it returns theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgumentVariable, exp.car));
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the function bound to ApplySymbol to the argument paired with Candidate1, then
        /// sends each result through label 21 and then label 22. Label 21 starts the first chain,
        /// which covers Candidate1 to Candidate10. Label 22 starts the second chain, covering
        /// Candidate11 to Candidate16, only for results that are still FALSE. Each result therefore
        /// acts like a short-circuit or over sixteen candidates, yielding FALSE only when every
        /// candidate gave FALSE.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandPairs(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // crossCons builds the argument list from the right: Candidate1 is put onto nil, then
            // the ArgumentVariable value onto that, giving (argument Candidate1). The order of the
            // two flatmaps matters, because label 22 has to see the outcome of the whole first
            // chain.
            Kablok.Runtime.evaluator.streams.Flowable pView = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(
                Keywords.Candidate1.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 21, env, globals)).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 22, env, globals));
            return pView;
        }

        /// <summary>
        /// Label 21 receives a result of applying the function to Candidate1. A FALSE result moves
        /// on to Candidate2, and the new result goes to label 20. Any other value is returned
        /// unchanged and ends the chain. Example: if Candidate1 gives FALSE and Candidate2 gives 7,
        /// label 20 receives 7 and returns it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep21(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic result cannot be decided either way, so it raises UnknownErrorException
            // instead of being passed on as an answer. Every chain step makes this check before
            // testing for FALSE.
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            // Only a result equal to the shared Globals.FALSE object continues the search. Every
            // other value, TRUE included, is the answer.
            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Same list shape as in ExpandPairs, with Candidate2 in place of Candidate1. The
                // env and globals saved in the new GenericInternalFunction become state[0] and
                // state[1] when call runs label 20.
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate2.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 20, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 20 checks a result for Candidate2. FALSE tries Candidate3 and continues at label
        /// 19, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep20(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate3.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 19, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 19 checks a result for Candidate3. FALSE tries Candidate4 and continues at label
        /// 18, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep19(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate4.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 18, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 18 checks a result for Candidate4. FALSE tries Candidate5 and continues at label
        /// 17, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep18(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate5.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 17, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 17 checks a result for Candidate5. FALSE tries Candidate6 and continues at label
        /// 16, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep17(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate6.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 16, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 16 checks a result for Candidate6. FALSE tries Candidate7 and continues at label
        /// 15, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep16(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate7.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 15, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 15 checks a result for Candidate7. FALSE tries Candidate8 and continues at label
        /// 14, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep15(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate8.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 14, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 14 checks a result for Candidate8. FALSE tries Candidate9 and continues at label
        /// 13, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep14(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate9.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 13, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 13 checks a result for Candidate9. FALSE tries Candidate10 and continues at label
        /// 12, the end of the first chain.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep13(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate10.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 12, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 12 ends the first chain by checking a result for Candidate10. Both branches give
        /// back the same value, so apart from the symbolic check it hands that result on as the
        /// first chain's outcome. Label 22 then sees it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrSelfC(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 22 receives the outcome of the first chain. If that outcome is FALSE, it applies
        /// the function with Candidate11 and sends the result through label 10 and then label 11.
        /// Any other outcome is already the answer and skips Candidate11 to Candidate16. Example:
        /// if Candidate4 gave 3, this step receives 3 and returns it without further calls.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseChain(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate11.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, env, globals)).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 10 checks a result for Candidate11. FALSE tries Candidate12 and continues at label
        /// 9, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep9(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate12.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 9 checks a result for Candidate12. FALSE tries Candidate13 and continues at label
        /// 8, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep8(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate13.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 8 checks a result for Candidate13. FALSE tries Candidate14 and continues at label
        /// 7, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep7(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate14.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 7 checks a result for Candidate14. FALSE tries Candidate15 and continues at label
        /// 6, and any other value passes through.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep6(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate15.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 6 checks a result for Candidate15. FALSE tries Candidate16 and continues at label
        /// 5, the last step of the second chain.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseStep5(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentVariable).crossCons(Keywords.Candidate16.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 5 checks a result for Candidate16. It returns that result as it is, so a FALSE
        /// here means all sixteen candidates gave FALSE.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrSelfB(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                return arg;
        }

        /// <summary>
        /// Label 11 runs on every result coming out of the second chain, after label 10. It repeats
        /// the symbolic check on the final value and otherwise returns that value unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrSelfA(Kablok.Runtime.parser.sexpressions.Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
                throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

            if (arg == Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                return arg;
        }

        /// <summary>
        /// Argument-shape check for id 0. For (a) it binds HeadVariable to a in a fresh frame,
        /// which ResolveSexpression reads back through the adjoined environment. For any other
        /// length it returns theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindHeadAtom(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.HeadVariable, exp.car));
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for id 0 after its argument is bound. It only delegates.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return ResolveSexpression(env, globals);
        }

        /// <summary>
        /// Classifies the bound expression by trying three shapes in a fixed order, and the first
        /// shape with a match decides the result. Each branch uses only the first frame of its
        /// match stream (getHead), adjoins it to the environment and builds the answer from the
        /// extended environment. A form that could fit two shapes always takes the earlier branch.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveSexpression(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression classified is getHead of the value bound to HeadVariable, not that
            // value as a whole.
            Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.HeadVariable).getHead();
            Kablok.Runtime.evaluator.streams.Flowable pView = null;
            // Every shape is matched from the empty frame, so a branch's environment gains only
            // the bindings its own match produced.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // First shape: a marker form holding exactly Keywords.Marker, either alone or as the
            // first element of a list form. In the list case, the remaining elements are bound to
            // TopSegmentVariable. On a match, the result is whatever ResultVariable resolves to in
            // the extended environment.
            if ((pView = InterleaveResolvedHead(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(pView.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                return env.lookupVariable(SymbolCatalog.ResultVariable);
            }
            else if ((pView = ResolveSecondPhase(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Second shape: a sequence form whose two arguments are an item and a marker form,
                // either alone or as the first element of a list form. The executing function made
                // by the_sexecuting from ExecutingName and the ExecutingVariable value is applied
                // to the bound ItemVariable. Its result goes to ConvertFunction, and that result
                // to WrapFunction. Each call takes a one-element list built with crossCons onto
                // nil.
                env = env.adjoin(pView.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                return env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.ConvertFunction).apply(Kablok.Runtime.matcher.MUtils.the_sexecuting(
                    SymbolCatalog.ExecutingName, env.lookupVariable(SymbolCatalog.ExecutingVariable)).apply(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals);
            }
            else if ((pView = InterleaveStreamA(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Third shape: a nested form wrapping a marker form, either alone or as the only
                // element of a list form. The pipeline is the same as in the second branch, but
                // the executing function receives the result of calling DefaultFunction with an
                // empty argument list instead of a bound item.
                env = env.adjoin(pView.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                return env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.ConvertFunction).apply(Kablok.Runtime.matcher.MUtils.the_sexecuting(
                    SymbolCatalog.ExecutingName, env.lookupVariable(SymbolCatalog.ExecutingVariable)).apply(env.lookupVariable(SymbolCatalog.DefaultFunction).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                            null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals);
            }
            else if ((pView = Kablok.Runtime.evaluator.environments.PairFrame.nil) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Kablok.Runtime.evaluator.Globals.FALSE;

            // Reached only when the fallback comparison finds the empty frame identical to the
            // empty stream. Otherwise, when no shape matched, FALSE is returned just above.
            return pView;
        }

        /// <summary>
        /// Produces frames for the nested marker shape. Frames from matching exp directly come
        /// first, interleaved with frames from a promise under label 4, which matches exp as a list
        /// of one nested marker form. oframe keeps the starting frame so that the deferred match
        /// begins from the same bindings as the direct one.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable InterleaveStreamA(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame oframe = cframe;
            Kablok.Runtime.evaluator.streams.Flowable strm = null;
            strm = MatchFunctorThree(exp, cframe, env, globals);

            return strm.interleave(new Kablok.Runtime.utils.GenericPromise(this, 4, exp, oframe, env, globals));
        }

        /// <summary>
        /// Target of label 4. It runs the list-wrapped variant of the nested marker shape with the
        /// state saved in the promise.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ForwardWfeExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a list form and passes its arguments to ExpandFirstItem. Any other form yields
        /// theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ListFunctor)) != null)
                return ExpandFirstItem((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The list must hold exactly one element, and that element must be a nested form. A list
        /// of zero or two or more elements does not match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandFirstItem(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchFunctorOne(exp.car, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a nested form and hands its arguments to ExpandSecondItem.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOne(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NestedFunctor)) != null)
                return ExpandSecondItem((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The nested form must have exactly one argument, and that argument must be a marker form.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandSecondItem(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchFunctorTwo(exp.car, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a marker form, whose arguments ReturnFrameIfMarkerOne then checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTwo(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerOne((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for exactly one argument that is equalp to Keywords.Marker, and then
        /// returns cframe unchanged. The three-part negated test fails for nil, for extra arguments
        /// and for any other value. Example: arguments (Marker) match, while (Marker Marker) or (x)
        /// give theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerOne(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Direct variant of the nested marker shape: a nested form matched without the surrounding
        /// list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThree(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NestedFunctor)) != null)
                return ExpandThirdItem((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The nested form must have exactly one argument, which MatchFunctorFour checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandThirdItem(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchFunctorFour(exp.car, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a marker form, whose arguments ReturnFrameIfMarkerTwo checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFour(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerTwo((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as ReturnFrameIfMarkerOne: exactly one argument equalp to Keywords.Marker,
        /// otherwise theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerTwo(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Produces frames for the sequence shape. Frames from the direct sequence form come first,
        /// interleaved with frames from a promise under label 3, which matches a list form led by a
        /// sequence form. Both start from oframe.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveSecondPhase(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame oframe = cframe;
            Kablok.Runtime.evaluator.streams.Flowable strm = null;
            strm = MatchSequenceHeadFunctor(exp, cframe, env, globals);

            return strm.interleave(new Kablok.Runtime.utils.GenericPromise(this, 3, exp, oframe, env, globals));
        }

        /// <summary>
        /// Target of label 3. It runs the list-led sequence variant with the state saved in the
        /// promise.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ForwardSequenceStep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSequenceExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a list form and passes its arguments to ExpandSequenceHead.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ListFunctor)) != null)
                return ExpandSequenceHead((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike the single-element checks, this step accepts a list of any non-zero length. The
        /// first element must match the sequence form, and the rest of the list is bound later
        /// through label 2. Example: for list arguments (s a b), where s matches, ItemVariable
        /// comes from s and SequenceSegmentVariable spans a b. An empty list yields theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // exp.cdr is saved in the GenericInternalFunction as state[0]. Call pairs it with each
            // frame produced by MatchLeadingFunctor.
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 2. It receives the trailing elements and the frame from the leading
        /// match, and adds the segment binding to that frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentFrameInner(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SequenceSegmentVariable to a SegmentAtom spanning the trailing elements. An empty
        /// remainder gives a segment over nil, and the binding is made either way.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrameInner(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SequenceSegmentVariable, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires a sequence form and hands its arguments to BindSequenceItem.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SequenceFunctor)) != null)
                return BindSequenceItem((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. The first is bound to ItemVariable, and the second must
        /// be a marker form. With (x), the later check sees nil and fails. With (x m y), the cdr
        /// test fails. A failure after the binding discards the extended frame, because that frame
        /// reaches the caller only inside a successful result.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSequenceItem(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVariable, exp.car));
                exp = exp.cdr;
            }
            else
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // After the cdr step, exp is the remainder following the item, so this test demands
            // that exactly one argument remains.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchTrailingExpression(exp.car, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a marker form, whose arguments ReturnFrameIfMarkerThree checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchTrailingExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerThree((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same marker test as the other ReturnFrameIfMarker methods. On success, it returns the
        /// frame that already carries ItemVariable.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerThree(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Direct variant of the sequence shape: a sequence form matched without a surrounding
        /// list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHeadFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SequenceFunctor)) != null)
                return BindSequenceItemTwo((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-argument rule as BindSequenceItem: bind the first argument as ItemVariable,
        /// then require exactly one marker form after it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSequenceItemTwo(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVariable, exp.car));
                exp = exp.cdr;
            }
            else
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchFinalExpression(exp.car, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a marker form, whose arguments ReturnFrameIfMarkerFour checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFinalExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerFour((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same marker test as the other ReturnFrameIfMarker methods. It returns the frame holding
        /// ItemVariable on success.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerFour(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Produces frames for the first shape. Frames from a bare marker form come first,
        /// interleaved with frames from a promise under label 1, which matches a list form led by a
        /// marker form. Both start from oframe.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable InterleaveResolvedHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame oframe = cframe;
            Kablok.Runtime.evaluator.streams.Flowable strm = null;
            strm = MatchInitialFunctor(exp, cframe, env, globals);

            return strm.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1, exp, oframe, env, globals));
        }

        /// <summary>
        /// Target of label 1. It runs the list-led marker variant with the state saved in the
        /// promise.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ForwardTopStep(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchTopExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a list form and passes its arguments to ExpandTopList.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchTopExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ListFunctor)) != null)
                return ExpandTopList((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// A non-empty list whose first element must be a marker form. The remaining elements,
        /// possibly none, are bound through label 0 to TopSegmentVariable. Example: for list
        /// arguments (m x y), where m matches, TopSegmentVariable spans x y.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandTopList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchTopFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 0. It receives the trailing elements and the frame from the leading
        /// marker match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindTopSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTopSegmentInner(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds TopSegmentVariable to a SegmentAtom over the trailing elements of the list,
        /// extending the frame produced by the marker match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindTopSegmentInner(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TopSegmentVariable, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires a marker form, whose arguments ReturnFrameIfMarkerFive checks.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchTopFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerFive((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same marker test as the other ReturnFrameIfMarker methods, applied to the leading
        /// element of a top-level list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerFive(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Direct variant of the first shape: a bare marker form, with no list around it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchInitialFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MarkerFunctor)) != null)
                return ReturnFrameIfMarkerSix((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same marker test, applied to the bare marker form. Success returns the starting empty
        /// frame unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarkerSix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.Marker)))
                return cframe;

            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Given a label number, preserved state variables, and value to be passed as a parameter
        /// to the function/lambda, 
        /// return (the promise of) a stream as the result of
        /// executing the code protected by the label/
        /// </summary>
        /// <param name="label"> Identifies which part of the function/lambda to run.</param>
        /// <param name="state"> Preserved variables at the time the promise was created.
        /// Same order as in the constructor. </param>
        /// <param name="arg"> Value for main parameter of function/lambda body.</param>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Each label created in this class, from 0 to 23, has a case below. res stays null
            // only for a label with no case.
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            // State layouts differ by label. Labels 5 to 22 hold env and globals. Label 23 holds
            // only globals. Labels 1, 3 and 4 hold exp, the starting frame, env and globals, and
            // ignore arg. Labels 0 and 2 hold the remaining list, env and globals, and take the
            // upstream frame from arg.
            switch (label)
            {
                case 23:
                    {
                        // Label 23 uses the closure's own env instead of a saved one, adjoining
                        // each frame of the id 3 match. The adjoined environment is written to the
                        // static InternalFunction.addjoinresult, which every closure and call
                        // shares.
                        Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                        // state[0] is the globals here, because apply built this
                        // GenericInternalFunction with globals as its only saved value.
                        res = ReturnTrue(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                case 22:
                    {
                        // Label 22 takes each outcome of the first candidate chain; env and
                        // globals come from the GenericInternalFunction created in ExpandPairs.
                        res = ReduceIfFalseChain(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 21:
                    {
                        res = ReduceIfFalseStep21(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 20:
                    {
                        res = ReduceIfFalseStep20(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 19:
                    {
                        res = ReduceIfFalseStep19(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 18:
                    {
                        res = ReduceIfFalseStep18(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 17:
                    {
                        res = ReduceIfFalseStep17(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 16:
                    {
                        res = ReduceIfFalseStep16(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 15:
                    {
                        res = ReduceIfFalseStep15(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 14:
                    {
                        res = ReduceIfFalseStep14(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 13:
                    {
                        res = ReduceIfFalseStep13(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 12:
                    {
                        // Label 12 ends the first chain; it is created by ReduceIfFalseStep13.
                        res = ReturnFalseOrSelfC(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 11:
                    {
                        // Label 11 is the final check of the second chain; it is created by
                        // ReduceIfFalseChain after label 10.
                        res = ReturnFalseOrSelfA(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 10:
                    {
                        // Label 10 starts the second chain at the Candidate11 result. The method
                        // names do not follow the label numbers here, so this mapping must be kept
                        // in step with the flatmap calls.
                        res = ReduceIfFalseStep9(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 9:
                    {
                        res = ReduceIfFalseStep8(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 8:
                    {
                        res = ReduceIfFalseStep7(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 7:
                    {
                        res = ReduceIfFalseStep6(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 6:
                    {
                        res = ReduceIfFalseStep5(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 5:
                    {
                        res = ReturnFalseOrSelfB(arg, (Kablok.Runtime.evaluator.environments.Environment)state[0], (Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    }
                case 4:
                    {
                        // Label 4 is forced from a promise: state holds exp, the original frame,
                        // env and globals, and arg is not used.
                        res = ForwardWfeExpression((Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Kablok.Runtime.evaluator.environments.Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                case 3:
                    {
                        // Label 3 is the deferred list-led sequence match; its state layout is the
                        // same as label 4's.
                        res = ForwardSequenceStep((Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Kablok.Runtime.evaluator.environments.Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                case 2:
                    {
                        // Label 2: state[0] is the list remainder saved by ExpandSequenceHead, and
                        // arg is the frame from the leading sequence match, cast to Frame.
                        res = BindSegmentFrame((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                case 1:
                    {
                        // Label 1 is the deferred list-led marker match; its state layout is the
                        // same as label 4's.
                        res = ForwardTopStep((Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Kablok.Runtime.evaluator.environments.Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                case 0:
                    {
                        // Label 0: state[0] is the remainder saved by ExpandTopList, and arg is
                        // the frame from the leading marker match.
                        res = BindTopSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
            }
            return res;
        }

        /// <summary>
        /// Selects which of the four behaviours apply performs. It is set only by the constructor
        /// and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// env is passed to the base class, and apply and call later read it as env. closureid
        /// fixes the behaviour for the life of the instance.
        /// </summary>
        public QueryClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        #region KablokClosure Members

        /// <summary>
        /// exp is never evaluated here; it only controls how results are returned. For id 3, any
        /// value other than EndMarker collapses to a single TRUE built from the first frame, while
        /// EndMarker maps every frame of the match to TRUE through label 23. When the argument
        /// shape is rejected, EndMarker gives theEmptyStream, a SymbolAtom is returned as the
        /// result itself, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Holds the result of the argument-shape check. The test after the switch depends on
            // each check returning exactly KStream.theEmptyStream on rejection.
            Kablok.Runtime.evaluator.streams.Flowable cacheResult = null;
            switch (this.closureid)
            {
                case 3:
                    {
                        // Id 3: a one-element argument list whose element is a wrapper form.
                        cacheResult = EvaluateFirst(args, env, globals);
                        if (cacheResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            if (exp != SymbolCatalog.EndMarker)
                                res = ReturnTrue(env.adjoin(cacheResult.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);
                            else
                                res = cacheResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 23, globals));
                        }
                        break;
                    }
                case 2:
                    {
                        // Id 2: any one-element argument list is accepted, and the result is
                        // FALSE.
                        cacheResult = ReturnEmptyFrame(args, env, globals);
                        if (cacheResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            res = ReturnFalse(env.adjoin(cacheResult.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);

                        }
                        break;
                    }
                case 1:
                    {
                        // Id 1: the single argument is bound, then tested against the sixteen
                        // candidates through ExpandPairs.
                        cacheResult = BindFirstElement(args, env, globals);
                        if (cacheResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            res = ExpandPairs(env.adjoin(cacheResult.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);

                        }
                        break;
                    }
                case 0:
                    {
                        // Id 0: the single argument is bound as HeadVariable and classified by
                        // ResolveSexpression.
                        cacheResult = BindHeadAtom(args, env, globals);
                        if (cacheResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            res = ResolveHead(env.adjoin(cacheResult.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);

                        }
                        break;
                    }
            }
            // Runs only when the selected shape check rejected the arguments. A rejected call
            // therefore never reaches the chosen behaviour.
            if (cacheResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.EndMarker)
                    res = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    res = (Kablok.Runtime.evaluator.streams.Flowable)exp;
                else
                    throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return res;
        }


        /// <summary>
        /// Makes a closure with the same behaviour bound to another environment. The null for
        /// globals matches the constructor, which does not keep that argument.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
        #endregion
    }
}
