/*
 * Matches an argument list against one of four fixed goal shapes, chosen by closureid, and on a
 * match changes variables in the closure's environment. apply runs a chain of Solve methods over
 * the list. Each method checks one element with WfeHelper.wfeFunctorCheckExpression against a
 * VbSymbols functor and requires nothing after that functor, returning the empty PairFrame on
 * success or KStream.theEmptyStream on failure. The two-element shapes (ids 0 and 2) reach their
 * second element through flatmap callbacks, which come back in through call(label, ...). A match
 * either runs the action once on the first solution's frame or, when exp is
 * VbSymbols.Callxoperator, flatmaps the action over every solution; ids 2 and 3 rebuild Params
 * before setting PrintType to FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    using Zenletia.Kablok.Runtime;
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
    /// A ClosureAtom whose behaviour is fixed entirely by closureid. The same class also serves as
    /// the callee of its own GenericInternalFunction callbacks, so apply and call must agree on the
    /// label numbers used below.
    /// </summary>
    [System.SerializableAttribute()]
    public class ConjunctiveClosure : ClosureAtom
    {
        
        /// <summary>
        /// Selects the shape apply handles: 3 is one AmpComma goal, 2 is AmpComma then AmpNewLine,
        /// 1 is one AmpSemiColon goal, and 0 is AmpSemiColon then AmpNewLine. Any other value
        /// matches no case in apply.
        /// </summary>
        public System.Int32 closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it. Only the
        /// environment is handed to ClosureAtom, and it becomes this.env, which the actions later
        /// extend with adjoin.
        /// </summary>
        public ConjunctiveClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Returns a result that depends on the match and on exp. A match with any exp other than
        /// Callxoperator gives the action's return value for the first solution only. A match with
        /// Callxoperator gives a flatmapped stream that runs the action per solution. No match
        /// gives the empty stream, exp itself when it is a SymbolAtom, or an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            bool flag;
            object[] state;
            // For an id outside 0–3 no case runs, so solutions and result stay null; whether the
            // empty-stream check after the switch then applies depends only on how null compares
            // with KStream.theEmptyStream.
            switch (this.closureid)
            {
                // Shape 3 is a single AmpComma goal. The direct branch and the label-5 callback
                // both end in CollectFramesAndFail.
                case 3:
                    solutions = SolveSingleGoal(args, this.env, globals);
                    // The comparison is by reference against the shared empty-stream instance,
                    // which is how every Solve method signals a failed match.
                    flag = (object)solutions != (object)KStream.theEmptyStream;
                    if (flag)
                    {
                        // Any exp other than Callxoperator takes only the head of solutions, so
                        // the action runs exactly once even if more solutions exist.
                        flag = (object)exp != (object)VbSymbols.Callxoperator;
                        if (flag)
                        {
                            // The head of solutions is cast to Frame and adjoined to this.env, so
                            // the action sees the matched bindings on top of the closure's own
                            // environment.
                            result = CollectFramesAndFail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)solutions.getHead()), globals);
                        }
                        else
                        {
                            // In the Callxoperator branch, label 5 routes each element of
                            // solutions back into call, where case 5 repeats the
                            // adjoin-and-collect step; state carries only globals because the
                            // callback already has this.env.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = solutions;
                            ConjunctiveClosure callee = this;
                            System.Int32 label = 5;
                            state = new object[] {
                                    globals};
                            result = source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
                        }
                    }
                    break;
                // Shape 2 is two goals. SolveFirstThenRest matches the AmpComma element itself and
                // chains the AmpNewLine element through label 3. A match then runs
                // CollectSolutionsAndFail, directly or through label 4.
                case 2:
                    solutions = SolveFirstThenRest(args, this.env, globals);
                    flag = (object)solutions != (object)KStream.theEmptyStream;
                    if (flag)
                    {
                        flag = (object)exp != (object)VbSymbols.Callxoperator;
                        if (flag)
                        {
                            result = CollectSolutionsAndFail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)solutions.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = solutions;
                            ConjunctiveClosure callee = this;
                            // Label 4 must stay paired with case 4 in call, which performs
                            // CollectSolutionsAndFail; reusing a label number from another case
                            // would run the wrong action.
                            System.Int32 label = 4;
                            state = new object[] {
                                    globals};
                            result = source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
                        }
                    }
                    break;
                // Shape 1 is a single AmpSemiColon goal. Its action, FailWithFalseAlt, only
                // assigns FALSE to PrintType; it runs directly or per solution through label 2.
                case 1:
                    solutions = SolveAltTop(args, this.env, globals);
                    flag = (object)solutions != (object)KStream.theEmptyStream;
                    if (flag)
                    {
                        flag = (object)exp != (object)VbSymbols.Callxoperator;
                        if (flag)
                        {
                            result = FailWithFalseAlt(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)solutions.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = solutions;
                            ConjunctiveClosure callee = this;
                            System.Int32 label = 2;
                            state = new object[] {
                                    globals};
                            result = source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
                        }
                    }
                    break;
                // Shape 0 mirrors shape 2, with AmpSemiColon first and AmpNewLine second.
                // SolveSequenceHead chains the second goal through label 0, and a match ends in
                // FailWithFalseTail, directly or through label 1.
                case 0:
                    solutions = SolveSequenceHead(args, this.env, globals);
                    flag = (object)solutions != (object)KStream.theEmptyStream;
                    if (flag)
                    {
                        flag = (object)exp != (object)VbSymbols.Callxoperator;
                        if (flag)
                        {
                            result = FailWithFalseTail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)solutions.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = solutions;
                            ConjunctiveClosure callee = this;
                            System.Int32 label = 1;
                            state = new object[] {
                                    globals};
                            result = source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
                        }
                    }
                    break;
            }
            // This check is separate from the ones inside the cases and runs after them. It
            // replaces result only when the chosen Solve method reported no match.
            flag = (object)solutions != (object)KStream.theEmptyStream;
            if (!flag)
            {
                // With Callxoperator, a failed match is returned as an empty stream, so a caller
                // flatmapping over this result simply gets no solutions.
                flag = (object)exp == (object)VbSymbols.Callxoperator;
                if (flag)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Any other SymbolAtom is returned unchanged as the value of a failed match.
                    // For example, applying id 1 to an empty list with exp set to some symbol
                    // yields that same symbol.
                    flag = exp is SymbolAtom;
                    if (flag)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp that is not a SymbolAtom, on a failed match, raises
                        // OutOfTheLanguageException carrying that exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Produces a closure with the same shape bound to a different environment. Passing null
        /// for globals is harmless because the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ConjunctiveClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// The callback entry used by GenericInternalFunction; label chooses the step and state
        /// holds what apply or a Solve method packed. Labels 0 and 3 continue a two-goal match and
        /// read state as [rest-of-list, env, globals]. Labels 1, 2, 4 and 5 run an action and read
        /// state[0] as globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Cases 5, 4, 2 and 1 cast arg.getHead() to Frame. They write the extended
                // environment to the static InternalFunction.addjoinresult before passing it on,
                // so that shared slot always holds the last environment built by any callback.
                case 5:
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.CollectFramesAndFail(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.CollectSolutionsAndFail(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    // Continues shape 2: arg is the frame produced by the first goal and is
                    // threaded into the check of the remaining elements, whose own success returns
                    // that same frame.
                    result = this.SolveRestTop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.FailWithFalseAlt(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.FailWithFalseTail(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // Continues shape 0 in the same way as label 3, but the remaining element is
                    // checked against AmpNewLine through SolveSequenceTop.
                    result = this.SolveSequenceTop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element; an empty list or a longer one returns
        /// the empty stream before any functor check. Matching starts from PairFrame.nil, so a
        /// success carries no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil)
            {
                return this.SolveGoalFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression against AmpComma counts as a match. It
        /// is treated as a Compound whose elements after its head go on to SolveGoalTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpComma)) != null)
            {
                return this.SolveGoalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only when nothing follows the functor; the frame it was given is then returned
        /// as the result, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reads Params before overwriting it. Calls the values bound to AmpComma and then AmpTab
        /// with an empty argument list and conses their results into a two-element list.
        /// crossAppend adds that list after Params, and the value bound to Segment is applied to
        /// the combined list. The outcome becomes the new Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFramesAndFail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called on what setVariable returns, and this whole statement
            // completes before PrintType is assigned on the next line.
            env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply(env.lookupVariable(VbSymbols.Params).crossAppend(env.lookupVariable(VbSymbols.AmpComma).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.AmpTab).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // The method returns whatever setVariable yields for PrintType set to FALSE, and apply
            // passes that value on as its own result.
            return env.setVariable(VbSymbols.PrintType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Globals.FALSE)));
        }
        
        /// <summary>
        /// Needs at least one element. The first must be an AmpComma goal with nothing after its
        /// functor, and each frame it produces goes through label 3 to check the rest. For example,
        /// a list (A B) passes A here and B in SolveRestTop, while (A) fails there because the rest
        /// is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.SolveFirstFunctor(exp.car, cframe, env, globals);
                ConjunctiveClosure callee = this;
                System.Int32 label = 3;
                // The order here fixes how call cases 3 and 0 read state: index 0 is the rest of
                // the list, 1 the environment, 2 globals.
                var state = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the remaining list to hold exactly one element, so a two-goal shape given three
        /// or more elements fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRestTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil)
            {
                return this.SolveRestFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second goal of shape 2 must carry AmpNewLine as its functor; any other head, or a
        /// null from the check, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpNewLine)) != null)
            {
                return this.SolveRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the incoming frame, which came from the first goal, only when the AmpNewLine
        /// goal has nothing after its functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same check as SolveGoalFunctor, against AmpComma, but it is used for the first of two
        /// goals and continues into SolveFirstTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpComma)) != null)
            {
                return this.SolveFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A first goal with anything after its functor fails the whole two-goal match, because
        /// flatmap over the empty stream never invokes label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Has the same body as CollectFramesAndFail: it rebuilds Params through Segment from
        /// AmpComma and AmpTab and then sets PrintType to FALSE. It is reached from shape 2 rather
        /// than shape 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSolutionsAndFail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply(env.lookupVariable(VbSymbols.Params).crossAppend(env.lookupVariable(VbSymbols.AmpComma).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.AmpTab).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            return env.setVariable(VbSymbols.PrintType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Globals.FALSE)));
        }
        
        /// <summary>
        /// The single-goal form for shape 1. It fails on an empty list or on more than one element,
        /// and otherwise checks the element against AmpSemiColon starting from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAltTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil)
            {
                return this.SolveAltFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-null result means the element's functor checked as AmpSemiColon; the elements
        /// after it are handed to SolveAltTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpSemiColon)) != null)
            {
                return this.SolveAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a bare AmpSemiColon goal, returning the starting frame; anything after
        /// the functor fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the Collect methods, this action leaves Params untouched and only assigns FALSE
        /// to PrintType, returning setVariable's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailWithFalseAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(VbSymbols.PrintType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Globals.FALSE)));
        }
        
        /// <summary>
        /// Starts shape 0. The first element is checked against AmpSemiColon by SolveSequenceGoal.
        /// Each resulting frame continues through label 0 to SolveSequenceTop with the rest of the
        /// list, so an empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.SolveSequenceGoal(exp.car, cframe, env, globals);
                ConjunctiveClosure callee = this;
                System.Int32 label = 0;
                // Packed as [rest, env, globals] to match the casts in call case 0.
                var state = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callee, label, state))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Like SolveRestTop, it requires exactly one remaining element. That gives shape 0 a total
        /// length of two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil)
            {
                return this.SolveSequenceFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second goal of shape 0 is checked against AmpNewLine, the same functor as the second
        /// goal of shape 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpNewLine)) != null)
            {
                return this.SolveSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the frame from the first goal through unchanged when the AmpNewLine goal has no
        /// elements after its functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first goal of shape 0 must carry AmpSemiColon. This check is what tells shape 0
        /// apart from shape 2, whose first goal is AmpComma.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpSemiColon)) != null)
            {
                return this.SolveSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rejects an AmpSemiColon first goal that has elements after its functor; otherwise it
        /// returns the starting empty frame for label 0 to continue from.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The action for shape 0. Like FailWithFalseAlt, it only sets PrintType to FALSE, and
        /// apply returns setVariable's result as its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailWithFalseTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(VbSymbols.PrintType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Globals.FALSE)));
        }
    }
}
