/*
 * Matches one parsed term against fixed shapes and builds a replacement term, with a different
 * rule set for each of four cases chosen by closureid. apply binds the single argument to the
 * Expression variable in a fresh frame, adjoins that frame to the inherited env, and passes the
 * result to the chosen case body. Each body tries a DotRef(X, Y) pattern first. Cases 0 to 2 then
 * try AmpAssignOp(DotRef(X, Y), Z). The matched variables are adjoined to the environment, and the
 * output is built by applying operators looked up there. The three-variable pattern is matched in
 * two steps: a flatmap continuation re-enters the class through call with a label equal to the
 * case number. Some one-element argument lists are built on first use and kept in shared
 * VbMemberAtoms slots.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
    
    using System;

    
    [Serializable()]
    public class ChainedBindingClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Case 3 argument binder: succeeds only for an argument list of exactly one element,
        /// returning a new frame that holds Expression bound to that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test is true exactly when exp is not nil and exp.cdr is nil, that is,
            // length one. Examples: (e) binds e; () and (e f) both fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // addBinding returns the extended frame, so the result must be assigned back; the
                // element is cast to Flowable so it can be stored as the binding value.
                frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return frame1;
            }	
            else
            {
                // The empty stream signals an arity mismatch; apply then falls back to its
                // handling of the exp argument.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for case 3; it only forwards to the body with the environment that already
        /// has Expression bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3Entry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateCase3Body(env, globals);
        }

        /// <summary>
        /// Case 3 rule: when Expression holds DotRef(X, Y) with exactly two operands, the result
        /// applies LogWasNotUpgradedFunc to (IndexName) and applies what that returns to a
        /// one-element list holding a freshly built DotRef(X, Y). Any other term gives
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the Expression binding, which is the term apply
            // stored there.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            // Matching starts from an empty frame, and each successful matcher step adds bindings
            // to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the matcher result, whose head is the
            // frame of bindings used below.
            if ((temp1 = this.ResolveCase3Operator(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining puts SymbolX and SymbolY in scope, so the lookups below resolve to the
                // matched operands.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc);
                // CompoundSlot036 holds the list (IndexName). It is built on first use and read by
                // every later call, including calls on other instances.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound1 = VbMemberAtoms.CompoundSlot036;
                if (compound1 != null)
                {
                }	
                else
                {
                    // The one-element list is created only while the slot is still null, then
                    // stored so that later calls skip this step.
                    compound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.IndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot036 = compound1;
                }	
                // Rebuilds DotRef(X, Y) from the bound operands and feeds it as the single
                // argument of the function returned by the first apply. For example, with X = a
                // and Y = b the inner call is DotRef(a b).
                return flowable1.apply(compound1, null, globals).apply(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals);
            }	
            else
            {
                temp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No match yields the empty list, not the empty stream, so apply sees a successful
                // call with an empty result.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Case 3 head test: wfeFunctorCheckExpression returns non-null when exp has DotRef as its
        /// functor. In that case the operand list, which is the cdr, is passed on for binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase3Operator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checked value, and only that value is cast to Compound
            // below.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                // Passing the cdr skips the functor, so the binder sees only the operands.
                return this.BindCallArguments3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolX and SymbolY to the two operands of a DotRef term, added in that order to
        /// cframe. Any operand count other than two fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check guarantees that both car reads below find an element. DotRef(a) or
            // DotRef(a b c) fails here.
            if (exp.Length() == 2)
            {
                {
                    // The first operand becomes X; exp then advances so that the next block reads
                    // the second operand.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    // The second operand becomes Y. After this step exp is nil, because the length
                    // was exactly two.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                // A wrong operand count makes the whole DotRef pattern fail for case 3.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Case 2 argument binder, with the same rule as in case 3: exactly one argument, bound to
        /// Expression in a new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return frame1;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for case 2, forwarding to the body unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2Entry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateCase2Body(env, globals);
        }

        /// <summary>
        /// Case 2 rules, tried in order. DotRef(X, Y) gives DotOp(ResArrow(X),
        /// IdOp(FillStyleName)). AmpAssignOp(DotRef(X, Y), Z) gives a result that depends on the
        /// GlobalShapeToPowerpacks setting. Anything else gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first pattern here is matched with the case 1 matcher ResolveCase1Head. It
            // applies the same DotRef(X, Y) test with the same bindings as the case 2 head
            // matcher.
            bool exps1 = (temp1 = this.ResolveCase1Head(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exps1)
            {
                // Brings X and Y into scope for the lookups that build the replacement.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = env.lookupVariable(UpgradeSymbols.DotOp);
                // Applies ResArrow to the single-element list (X).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable3 = env.lookupVariable(UpgradeSymbols.IdOp);
                // CompoundSlot037 holds (FillStyleName) and is shared with the second branch
                // below. Whichever branch runs first creates it.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound1 = VbMemberAtoms.CompoundSlot037;
                if (compound1 != null)
                {
                }	
                else
                {
                    compound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.FillStyleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot037 = compound1;
                }	
                // Builds DotOp with two arguments: ResArrow(X) and IdOp applied to
                // (FillStyleName). Y is matched but not used in this branch.
                return flowable1.apply(flowable2.crossCons(flowable3.apply(compound1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }	
            else
            {
                // Tried only when the first pattern failed. It matches AmpAssignOp whose first
                // operand is DotRef(X, Y) and whose remaining operand list has one element Z.
                exps1 = (temp1 = this.ResolveCase2Operator(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exps1)
                {
                    // The head of the flatmap result is the frame that holds X, Y and Z.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2;
                    // Any value other than Globals.FALSE in the first position of
                    // GlobalShapeToPowerpacks selects the assignment form. Only FALSE selects the
                    // StandardFieldOptions form.
                    if (env.lookupVariable(UpgradeSymbols.GlobalShapeToPowerpacks).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable4 = env.lookupVariable(UpgradeSymbols.AssignOp);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable5 = env.lookupVariable(UpgradeSymbols.DotOp);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable6 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                    null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable7 = env.lookupVariable(UpgradeSymbols.IdOp);
                        // The same shared slot as in the first branch, so both branches pass an
                        // identical (FillStyleName) list to IdOp.
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound2 = VbMemberAtoms.CompoundSlot037;
                        if (compound2 != null)
                        {
                        }	
                        else
                        {
                            compound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.FillStyleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            VbMemberAtoms.CompoundSlot037 = compound2;
                        }	
                        // Builds AssignOp(DotOp(ResArrow(X), IdOp(FillStyleName)),
                        // FillStyleConstantsMap(Z)). For example, with X = s and Z = v, the
                        // right-hand side is FillStyleConstantsMap applied to (v).
                        temp2 = flowable4.apply(flowable5.apply(flowable6.crossCons(flowable7.apply(compound2, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.FillStyleConstantsMap).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                            null, globals);
                    }	
                    else
                    {
                        // StandardFieldOptions is applied to (FillStyleName, IntegerRefType()).
                        // The function it returns is then applied to the rebuilt original term
                        // AmpAssignOp(DotRef(X, Y), Z), so in this setting the term is wrapped
                        // rather than rewritten.
                        temp2 = env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply((VbMemberAtoms.FillStyleName).crossCons(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                                        null, globals).apply(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                                                null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                                                null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals);
                    }	
                    // Both settings end here, with temp2 assigned on each path.
                    return temp2;
                }	
                else
                {
                    temp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Neither pattern matched, so the result is the empty list.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        /// <summary>
        /// Case 2 outer test: the term must have AmpAssignOp as its functor. Its operand list then
        /// goes to ChainCase2Arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase2Operator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from the functor check means another functor, and the empty stream is
            // returned.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) != null)
            {
                return this.ChainCase2Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the AmpAssignOp operands in two stages. The first operand must be DotRef(X, Y).
        /// The rest is handed to a continuation, labelled 2, that must find exactly one more
        /// operand Z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainCase2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With no operands the pattern cannot match, so the empty stream is returned without
            // starting the head match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                {
                    // Matches the first operand and returns the frame with X and Y, or the empty
                    // stream.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = this.ResolveCase2Head(exp.car, cframe, env, globals);
                    ChainedBindingClosure2 temp2 = this;
                    // Label 2 makes call dispatch to BindLastArgument2. It must match the case
                    // number used by call's switch.
                    int temp3 = 2;
                    // State layout read back by call: index 0 holds the remaining operands, index
                    // 1 the environment and index 2 the globals.
                    object[] temp4 = new object[3];
                    temp4[0] = exp.cdr;
                    temp4[1] = env;
                    temp4[2] = globals;
                    // flatmap passes each element of temp1, the frame with X and Y, as call's arg.
                    // The continuation then adds Z to that frame.
                    return temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp2, temp3, temp4));
                }	
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Last stage of the case 2 AmpAssignOp match: binds SymbolZ in the frame that already
        /// holds X and Y, provided exactly one operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This is true only for a one-element remainder. For AmpAssignOp(DotRef(a b), c) the
            // remainder is (c), which binds Z = c; AmpAssignOp(DotRef(a b)) and
            // AmpAssignOp(DotRef(a b), c, d) both fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The returned frame now holds X, Y and Z; the body reads it as the head of the
                // flatmap result.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Case 2 inner head test, used on the first AmpAssignOp operand. It requires DotRef as the
        /// functor before the operands are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase2Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y for the DotRef operand inside the case 2 AmpAssignOp pattern. It has the
        /// same two-operand rule as the other pair binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef test used as the first pattern of case 2. On success its operands go to
        /// BindCallPair1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase1Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pair binder for ResolveCase1Head: exactly two operands, bound as X and then Y. Otherwise
        /// the empty stream makes case 2 try its AmpAssignOp pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Case 1 argument binder, with the same one-element rule that binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return frame1;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for case 1, forwarding to the body unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1Entry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateCase1Body(env, globals);
        }

        /// <summary>
        /// Case 1 rules. DotRef(X, Y) gives FuncallOp(IdOp(ColorTranslatorToOleName),
        /// DotOp(ResArrow(X), IdOp(FillColorName))). AmpAssignOp(DotRef(X, Y), Z) gives
        /// AssignOp(DotOp(ResArrow(X), IdOp(FillColorName)), ReturnColorValue(Z)). Anything else
        /// gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The DotRef pattern is tried first; the AmpAssignOp pattern is reached only when this
            // fails.
            bool exps1 = (temp1 = this.ResolveCase1Tail(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exps1)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = env.lookupVariable(UpgradeSymbols.FuncallOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = env.lookupVariable(UpgradeSymbols.IdOp);
                // CompoundSlot041 holds (ColorTranslatorToOleName) and is created on first use.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound1 = VbMemberAtoms.CompoundSlot041;
                if (compound1 != null)
                {
                }	
                else
                {
                    compound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.ColorTranslatorToOleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot041 = compound1;
                }	
                // IdOp applied to the cached list gives the function position of the FuncallOp
                // built below.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable3 = flowable2.apply(compound1, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable4 = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable5 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable6 = env.lookupVariable(UpgradeSymbols.IdOp);
                // CompoundSlot038 holds (FillColorName). It is shared with the AmpAssignOp branch
                // of this case.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound2 = VbMemberAtoms.CompoundSlot038;
                if (compound2 != null)
                {
                }	
                else
                {
                    compound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.FillColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot038 = compound2;
                }	
                // FuncallOp receives a two-element list: the IdOp result and DotOp(ResArrow(X),
                // IdOp(FillColorName)). Y is bound but not used.
                return flowable1.apply(flowable3.crossCons(flowable4.apply(flowable5.crossCons(flowable6.apply(compound2, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                    null, globals);
            }	
            else
            {
                // Second pattern: AmpAssignOp with a DotRef(X, Y) first operand and a single
                // further operand Z.
                exps1 = (temp1 = this.ResolveCase1Operator(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exps1)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable7 = env.lookupVariable(UpgradeSymbols.AssignOp);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable8 = env.lookupVariable(UpgradeSymbols.DotOp);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable9 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable10 = env.lookupVariable(UpgradeSymbols.IdOp);
                    // Reads the same slot as the first branch, so either branch may be the one
                    // that fills it.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound3 = VbMemberAtoms.CompoundSlot038;
                    if (compound3 != null)
                    {
                    }	
                    else
                    {
                        compound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.FillColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbMemberAtoms.CompoundSlot038 = compound3;
                    }	
                    // The left side of AssignOp repeats the DotOp built in the first branch. The
                    // right side passes Z through ReturnColorValue; for example, Z = c gives
                    // ReturnColorValue applied to (c).
                    return flowable7.apply(flowable8.apply(flowable9.crossCons(flowable10.apply(compound3, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ReturnColorValue).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                        null, globals);
                }	
                else
                {
                    temp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // No pattern matched, so the empty list is returned.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        /// <summary>
        /// Case 1 outer test for the AmpAssignOp functor, leading to the two-stage operand match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase1Operator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) != null)
            {
                return this.ChainCase1Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two-stage AmpAssignOp operand match for case 1. The first operand must be DotRef(X, Y);
        /// a continuation labelled 1 then binds Z from the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainCase1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = this.ResolveCase1Argument(exp.car, cframe, env, globals);
                    ChainedBindingClosure2 temp2 = this;
                    // Label 1 routes call to BindLastArgument1.
                    int temp3 = 1;
                    object[] temp4 = new Object[3];
                    temp4[0] = exp.cdr;
                    temp4[1] = env;
                    temp4[2] = globals;
                    return temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp2, temp3, temp4));
                }	
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolZ for case 1 when exactly one operand follows the DotRef operand. Otherwise
        /// the whole AmpAssignOp pattern fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef test applied to the first AmpAssignOp operand in case 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase1Argument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair1Tail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y for the DotRef inside the case 1 AmpAssignOp pattern. It requires exactly
        /// two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair1Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef test used as the first pattern of case 1, on the whole Expression term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase1Tail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair1Second(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y for the first case 1 pattern. A failure here sends the body on to the
        /// AmpAssignOp pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair1Second(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Case 0 argument binder, with the same rule: exactly one argument, bound to Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return frame1;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for case 0, forwarding to the body unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0Entry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateCase0Body(env, globals);
        }

        /// <summary>
        /// Case 0 keeps the matched term and wraps it. Both DotRef(X, Y) and AmpAssignOp(DotRef(X,
        /// Y), Z) are rebuilt and passed, with ClearName first, to PowerpacksNoMapIntegerProperty.
        /// Anything else gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // DotRef pattern first, using the case 0 matcher.
            bool exps1 = (temp1 = this.ResolveCase0Tail(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exps1)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                // Builds PowerpacksNoMapIntegerProperty(ClearName, DotRef(X, Y)). For example,
                // DotRef(a b) becomes that function applied to (ClearName, DotRef(a b)).
                return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply((VbMemberAtoms.ClearName).crossCons(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                            null, globals);
            }	
            else
            {
                // Reached only when the DotRef pattern failed. It tries AmpAssignOp(DotRef(X, Y),
                // Z).
                exps1 = (temp1 = this.ResolveCase0Operator(value1, value2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exps1)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead()));
                    // The second argument is the full AmpAssignOp(DotRef(X, Y), Z) term rebuilt
                    // from the three bindings. For AmpAssignOp(DotRef(a b), c), it is rebuilt as
                    // AmpAssignOp(DotRef(a b), c).
                    return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply((VbMemberAtoms.ClearName).crossCons(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                        null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals);
                }	
                else
                {
                    temp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Unmatched terms give the empty list.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        /// <summary>
        /// Case 0 outer test for the AmpAssignOp functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase0Operator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) != null)
            {
                return this.ChainCase0Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two-stage AmpAssignOp operand match for case 0, with a continuation labelled 0 for the Z
        /// operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainCase0Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = this.ResolveCase0Argument(exp.car, cframe, env, globals);
                    ChainedBindingClosure2 temp2 = this;
                    // Label 0 routes call to BindLastArgument0.
                    int temp3 = 0;
                    object[] temp4 = new Object[3];
                    temp4[0] = exp.cdr;
                    temp4[1] = env;
                    temp4[2] = globals;
                    return temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp2, temp3, temp4));
                }	
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolZ for case 0 from a one-element remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef test on the first AmpAssignOp operand in case 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase0Argument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y inside the case 0 AmpAssignOp pattern; it requires exactly two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef test used as the first pattern of case 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCase0Tail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
            {
                return this.BindCallPair0Second(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y for the first case 0 pattern, with the same exactly-two-operands rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallPair0Second(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }	
                return cframe;
            }	
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation target for the flatmap calls in the ChainCaseN methods. label selects the
        /// case, state is the three-element array built there, and arg is one frame from the head
        /// match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value1 = null;
            // Each label must match the number used when the GenericInternalFunction was created.
            // The casts depend on the state layout of remaining operands, then environment, then
            // globals.
            switch (label) 
            {
                case 2:
                    // arg is cast to Frame because the value flatmap passes on is the frame from
                    // the head match.
                    value1 = this.BindLastArgument2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    value1 = this.BindLastArgument1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    value1 = this.BindLastArgument0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            // A label without a case leaves value1 null.
            return value1;
        }

        /// <summary>
        /// Selects which case family apply and getcopy use. Only the values 0 to 3 have rule sets.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env goes to the base constructor. The globals parameter is ignored, so getcopy can
        /// pass null.
        /// </summary>
        public ChainedBindingClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
            base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Binds the single argument and runs the rule set for closureid. If the argument count is
        /// not one, the result depends on exp: CallXOperator gives the empty stream, any other
        /// SymbolAtom is returned unchanged, and anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            bool exps1;
            // Each case has the same form: bind Expression, and only on success adjoin the frame
            // to the inherited env and evaluate.
            switch (closureid)
            {
                case 3:
                    // temp1 is kept after the switch because the fallback below checks whether
                    // this binding step failed.
                    temp1 = this.BindSingleArgument3(args, env, globals);
                    exps1 = temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (exps1)
                    {
                        // A successful bind always produces a result here, even when no rule
                        // matches, because the bodies then return Compound.nil.
                        _result_ = this.EvaluateCase3Entry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead())), globals);
                    }	

                    break;

                case 2:
                    temp1 = this.BindSingleArgument2(args, env, globals);
                    exps1 = temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (exps1)
                    {
                        _result_ = this.EvaluateCase2Entry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead())), globals);
                    }	

                    break;

                case 1:
                    temp1 = this.BindSingleArgument1(args, env, globals);
                    exps1 = temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (exps1)
                    {
                        _result_ = this.EvaluateCase1Entry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead())), globals);
                    }	

                    break;

                case 0:
                    temp1 = this.BindSingleArgument0(args, env, globals);
                    exps1 = temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (exps1)
                    {
                        _result_ = this.EvaluateCase0Entry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp1.getHead())), globals);
                    }	

                    break;
            }
            // This checks only the arity test. A matched argument whose body found no pattern does
            // not reach the fallback.
            exps1 = !(temp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!exps1)
            {
                // Reference comparison: exp must be that exact object for the empty-stream result.
                exps1 = !(exp == UpgradeSymbols.CallXOperator);
                if (!exps1)
                {
                    _result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }	
                else
                {
                    // When exp is a SymbolAtom it is returned as the result.
                    exps1 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!exps1)
                    {
                        _result_ = exp;
                    }	
                    else
                    {
                        // Any exp that is neither CallXOperator nor a SymbolAtom, together with a
                        // bad argument count, raises OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }	
                }	
            }	
            // Holds the case body's result, the fallback value, or null when the case did not run
            // and no fallback applied.
            return _result_;
        }

        
        /// <summary>
        /// Makes a closure with the same closureid over a different environment, so it applies the
        /// same case rules.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // null is passed for globals because the constructor does not use that parameter.
            return new ChainedBindingClosure2(closureid, env, globals: null);
        }
    }

}
