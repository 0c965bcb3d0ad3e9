/*
 * Matches a single argument expression against two list shapes and builds its result by applying
 * values looked up in the environment. apply dispatches on closureid: ids 0 and 3 bind their one
 * argument to SymbolRegistry.z1228431, then run EvaluateSequenceBody or EvaluateDefinitionBody.
 * Each of those tries a z1228417 form with two operands, then an m228438 form that wraps such a
 * form plus one more operand. The two-step match continues through flatmap into call. Id 0 returns
 * a new closure, id 1 or 2, over the matched environment. Applied to no arguments, that closure
 * builds the id 3 call with TypeMemberName instead of WidthMemberName.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed entirely by closureid. Ids 0 and 3 expect a
    /// one-element argument list, and ids 1 and 2 expect an empty one. The same class also serves
    /// as the target of the flatmap continuations, through call.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        #region Constructor function and fields

        /// <summary>
        /// Selects the branch apply takes: 0, 1, 2 or 3. Any other value matches no case in apply's
        /// switch.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env reaches the base ClosureAtom, which is why
        /// getcopy can pass null for it.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
			closureid = cid;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Receives the label and state array that EvaluateConditionTail (label 0) and
        /// EvaluateDefineTail (label 1) pack into a GenericInternalFunction. state holds the
        /// remaining operand list, the environment and the globals in that order, and arg is a
        /// frame produced by the head match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // The casts below depend on that exact state layout; reordering the array built by
            // either tail method makes them fail.
            switch (label)
            {
                    case 0:
						value = BindFrameVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                        return value;
                    case 1:
						value = BindFrameArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                        return value;
            }
            // Labels other than 0 and 1 fall through and return the default value, null.
            return value;
        }


        /// <summary>
        /// args is the argument list, and exp is a fallback used only when args does not fit the
        /// closure's arity. newbindings doubles as the match flag: after the switch, the empty
        /// stream in it means the arguments were rejected.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newbindings = null;
            bool resumecond;
            switch (closureid)
            {
                    case 2:
                        // For the deferred bodies a non-empty argument list is a mismatch. It is
                        // flagged by setting newbindings to the empty stream so the fallback after
                        // the switch runs.
                        resumecond = ! (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
                        if (!resumecond)
                        {
							newbindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Nothing new is bound: the empty frame is adjoined, so
                            // EvaluateLetBody runs in the environment captured when
                            // EvaluateSequenceBody created this closure, where z1228365, m228414
                            // and z1228567 are already bound.
                            bindings = EvaluateLetBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newbindings.getHead()), globals);
                        }
                        else
                        {
							newbindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }

                        break;

                    case 1:
                        resumecond = ! (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
                        if (!resumecond)
                        {
							newbindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Same as id 2 but runs EvaluateSimpleBody, which needs only the
                            // z1228365 binding made by the first shape in EvaluateSequenceBody.
                            bindings = EvaluateSimpleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newbindings.getHead()), globals);
                        }
                        else
                        {
							newbindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }

                        break;
                    case 3:
                        // Example: args (e) gives a frame binding z1228431 to e; args () or (e f)
                        // gives the empty stream and so the fallback below.
                        newbindings = BindSingleArgument(args, env , globals);
                        resumecond = (System.Object) newbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (resumecond)
                        {
                            // The matched frame is adjoined so EvaluateDefinitionBody can look up
                            // z1228431.
                            bindings = EvaluateDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newbindings.getHead()), globals);
                        }

                        break;
                    case 0:
                        // Same one-element rule as id 3, but the bound node goes to
                        // EvaluateSequence instead.
                        newbindings = BindSingleVariable(args, env , globals);
                        resumecond = (System.Object) newbindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (resumecond)
                        {
                            // The matched frame is adjoined so EvaluateSequenceBody can look up
                            // z1228431.
                            bindings = EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newbindings.getHead()), globals);
                        }

                        break;

            }

            // Fallback when the arguments did not fit. If exp is the SymbolRegistry.z1228387
            // object, the result is the empty stream. Any other SymbolAtom is returned unchanged,
            // and anything else raises OutOfTheLanguageException.
            resumecond = (System.Object) newbindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (resumecond)
            {
                // Reference comparison: only that registered symbol object takes this branch.
                resumecond = (System.Object) exp == (System.Object) SymbolRegistry.z1228387;
                if (!resumecond)
                {
                    resumecond = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (resumecond)
                    {
                        return exp;
                    }
                    else
                    {
                        // A non-symbol exp that reaches this point cannot be handled by this
                        // closure at all.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            // When the arguments fit, this is the body's result. It is Compound.nil if the bound
            // node matched neither shape the body tries, and that nil is returned as is, without
            // the fallback.
            return bindings;
        }

        /// <summary>
        /// Rebinds the same behaviour to another environment. Null is passed for globals because
        /// the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(closureid, env,null);
        }
        #endregion

        #region Helper methods

        #region Closure applying methods

        /// <summary>
        /// Builds a fresh frame binding z1228431 to the sole element of exp. The test accepts exp
        /// only when it is non-empty and its cdr is Compound.nil, that is, exactly one element.
        /// Otherwise the empty stream signals no match to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Pass-through used by apply for id 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateDefinitionBody(env, globals);
        }

        /// <summary>
        /// Takes the expression bound to z1228431 and tries two shapes in order: first a plain
        /// z1228417 form via MatchIfHead, then an m228438 form via MatchDefineHead. A successful
        /// match is adjoined to env so its bindings can be looked up by symbol, and the first shape
        /// that matches decides the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the value out of the lookup result, giving the node the matchers
            // inspect.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp variableChildNode = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableConentResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame variableBindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: the node (z1228417 p q) yields a frame binding z1228365 to p and m228414 to
            // q.
            variableConentResult = MatchIfHead(variableChildNode, variableBindings, env, globals);
			if ((System.Object)variableConentResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) variableConentResult.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.m228400);
                // z1228401 is applied to a one-element list holding the z1228365 operand.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult = env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluation = env.lookupVariable(SymbolRegistry.m228402);
                // The one-element compound holding WidthMemberName is built on first use and
                // stored in VbPropertyNames.ReservedCompound27. Later calls, including the m228438
                // branch below, reuse that same object.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ls2SymExp2 = VbPropertyNames.ReservedCompound27;
                if ((System.Object) ls2SymExp2 == null)
                {
                    ls2SymExp2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WidthMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbPropertyNames.ReservedCompound27 = ls2SymExp2;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult1 = parameterEvaluation.apply(ls2SymExp2, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult2 = parameterResult1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                // Result: the m228400 value applied to the two-element list of the z1228401 result
                // and the m228402 result.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnevaluation = variableResult.apply(parameterResult.crossCons(parameterResult2), null, globals);
                return returnevaluation;
            }
            // Reached only when the first shape failed. Example: (m228438 (z1228417 p q) r) binds
            // z1228365 to p, m228414 to q and z1228567 to r.
            variableConentResult = MatchDefineHead(variableChildNode, variableBindings, env, globals);
			if ((System.Object)variableConentResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) variableConentResult.getHead());
                // The result nests two calls. First, m228400 is applied to (z1228401 of p, m228402
                // of the Width list). Then z1228439 is applied to that result followed by z1228401
                // of r.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.z1228439);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult = env.lookupVariable(SymbolRegistry.m228400);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluation = env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluation2 = env.lookupVariable(SymbolRegistry.m228402);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ls2SymExp2 = VbPropertyNames.ReservedCompound27;
                if ((System.Object) ls2SymExp2 == null)
                {
                    ls2SymExp2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WidthMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbPropertyNames.ReservedCompound27 = ls2SymExp2;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult = parameterEvaluation2.apply(ls2SymExp2, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluation3 = parameterEvaluationResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult2 = parameterResult.apply(parameterEvaluation.crossCons(parameterEvaluation3), null, globals);
                // z1228567 comes from BindFrameArgument, which the flatmap continuation adds to
                // the frame made by MatchLambdaHead.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult3 = parameterResult2.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnevaluation = variableResult.apply(parameterResult3, null, globals);
                return returnevaluation;
            }
            else
            {
                // Neither shape matched; Compound.nil goes back to apply, which returns it
                // unchanged.
                variableConentResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression, given m228438, returns
        /// non-null. The returned value is treated as a compound, and its cdr, the operand list,
        /// goes to EvaluateDefineTail. A null return means no match and yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.m228438))) != null)
            {
                return EvaluateDefineTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first operand as a z1228417 form, then chains the remaining operands through
        /// flatmap. An empty operand list gives the empty stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchLambdaHead(exp.car, cframe, env, globals);
                SpecialFormClosure body = this;
                int closureID = 1;
				// Packed in the order call reads them: state[0] the rest of the operands, state[1]
				// env, state[2] globals. closureID 1 routes the continuation to BindFrameArgument.
				object[] param = new object[] {
				                        	exp.cdr,
				                        	env,
				                        	globals};
                return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(body, closureID, param));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 1 continuation: adds a binding of z1228567 to the single remaining operand to the
        /// frame from MatchLambdaHead. Example: rest (r) extends the frame with z1228567 bound to
        /// r, while rest () or (r s) returns the empty stream, so that frame gives no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same functor test as MatchIfHead: a z1228417 form whose operands are split by
        /// ParseTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.z1228417))) != null)
            {
                return ParseTwoOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two operands and binds them in order, the first to z1228365 and the
        /// second to m228414. Example: (p q) gives z1228365 bound to p and m228414 bound to q,
        /// while (p) or (p q s) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // Advances so the next car is the second operand.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First shape tried by EvaluateDefinitionBody; its operands go through ParseOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.z1228417))) != null)
            {
                return ParseOperandPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same length-2 rule and the same two symbols as ParseTwoOperands. EvaluateDefinitionBody
        /// reads z1228365 from the frame built here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    #endregion
        #region Object expression transformation methods
        /// <summary>
        /// Entry match for id 0, with the same one-element rule and z1228431 binding as
        /// BindSingleArgument. EvaluateSequenceBody reads z1228431, so the symbol bound here has to
        /// stay in step with it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Pass-through used by apply for id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSequenceBody(env, globals);
        }

        /// <summary>
        /// Tries the same two shapes as EvaluateDefinitionBody, z1228417 form first and then
        /// m228438 form. Instead of building the final call, it returns z1228739 applied to
        /// TypeMemberName, a rebuilt form and a new closure over the matched environment. The final
        /// call is built only when that closure is applied to an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp variableChildNode = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableConentResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame variableBindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment shape is a z1228417 form with exactly two operands.
            variableConentResult = MatchAssignmentHead(variableChildNode, variableBindings, env, globals);
			if ((System.Object) variableConentResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) variableConentResult.getHead());
                // Operand list (p q) rebuilt from the matched bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult2 = env.lookupVariable(SymbolRegistry.z1228365).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // The z1228417 value in env is applied to (p q), giving the form carried in the
                // result.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult2 = env.lookupVariable(SymbolRegistry.z1228417).apply(parameterResult2, null, globals);
                // Closure id 1 captures env as adjoined here, so when applied it still sees
                // z1228365.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult3 = parameterEvaluationResult2.crossCons(new SpecialFormClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Result: z1228739 applied to (TypeMemberName, the z1228417 result, closure 1).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.z1228739).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbPropertyNames.TypeMemberName).crossCons(parameterResult3), null, globals);
                return variableResult;
            }
            // Second shape, for example (m228438 (z1228417 p q) r), reached only when the first
            // failed. The continuation BindFrameVariable adds the binding of z1228567 to r.
            variableConentResult = MatchConditionHead(variableChildNode, variableBindings, env, globals);
			if ((System.Object) variableConentResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) variableConentResult.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult2 = env.lookupVariable(SymbolRegistry.z1228365).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult2 = env.lookupVariable(SymbolRegistry.z1228417).apply(parameterResult2, null, globals);
                // Two-element list of the z1228417 result and the z1228567 operand r.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult3 = parameterEvaluationResult2.crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Closure id 2 captures env with z1228365, m228414 and z1228567 all bound;
                // EvaluateLetBody reads z1228365 and z1228567 from it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult4 = new SpecialFormClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                // m228438's value is applied to (z1228417 result, r), rebuilding the outer form.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult3 = env.lookupVariable(SymbolRegistry.m228438).apply(parameterResult3, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult5 = parameterEvaluationResult3.crossCons(parameterResult4);
                // Result: z1228739 applied to (TypeMemberName, the m228438 result, closure 2).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.z1228739).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbPropertyNames.TypeMemberName).crossCons(parameterResult5), null, globals);
                return variableResult;
            }
            // Neither shape matched; Compound.nil goes back to apply, which returns it unchanged.
            variableConentResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Body of closure id 2, run in the environment captured by the m228438 branch of
        /// EvaluateSequenceBody. It builds the same nested call as the m228438 branch of
        /// EvaluateDefinitionBody. z1228439 is applied to the m228400 result on (z1228401 of the
        /// z1228365 value, m228402 of a TypeMemberName list), followed by z1228401 of the z1228567
        /// value. It uses TypeMemberName where that branch uses WidthMemberName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.z1228439);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult = env.lookupVariable(SymbolRegistry.m228400);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult = env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluationResult2 = env.lookupVariable(SymbolRegistry.m228402);
            // Cached one-element TypeMemberName list, created on first use in
            // VbPropertyNames.ReservedCompound28 and shared with EvaluateSimpleBody.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ls3SymExp3 = VbPropertyNames.ReservedCompound28;
            if ((System.Object) ls3SymExp3 == null)
            {
                ls3SymExp3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.TypeMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbPropertyNames.ReservedCompound28 = ls3SymExp3;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult3 = parameterEvaluationResult2.apply(ls3SymExp3, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult4 = parameterResult3.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult5 = parameterEvaluationResult.crossCons(parameterResult4);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult6 = parameterResult.apply(parameterResult5, null, globals);
            // Second argument to z1228439: z1228401 applied to the z1228567 value, wrapped as the
            // tail of the list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult7 = parameterResult6.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnevaluation = variableResult.apply(parameterResult7, null, globals);
            return returnevaluation;
        }

        /// <summary>
        /// Same functor test as MatchDefineHead, but its tail goes through EvaluateConditionTail,
        /// whose continuation uses label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.m228438))) != null)
            {
                return EvaluateConditionTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first operand with MatchBranchHead. Each resulting frame is then flatmapped
        /// through call with label 0, which runs BindFrameVariable on exp.cdr. An empty operand
        /// list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchBranchHead(exp.car, cframe, env, globals);
                SpecialFormClosure body = this;
                int closureID = 0;
				// Packed as the operands, env and globals, matching the state[0], state[1] and
				// state[2] casts in call.
				object[] param = new object[] {
				                        	exp.cdr,
				                        	env,
				                        	globals};
                return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(body, closureID, param));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 continuation, binding z1228567 to the one remaining operand as BindFrameArgument
        /// does. It yields the empty stream when the rest is empty or has more than one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// z1228417 form test for the inner operand of the m228438 shape in EvaluateSequenceBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.z1228417))) != null)
            {
                return ParseBranchOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Length-2 rule again: the first operand goes to z1228365 and the second to m228414; any
        /// other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBranchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure id 1, run in the environment captured by the first branch of
        /// EvaluateSequenceBody. It returns m228400 applied to (z1228401 of the z1228365 value,
        /// m228402 of the cached TypeMemberName list). This is the call EvaluateDefinitionBody's
        /// first branch builds, with TypeMemberName in place of WidthMemberName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSimpleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableResult = env.lookupVariable(SymbolRegistry.m228400);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult = env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterEvaluation = env.lookupVariable(SymbolRegistry.m228402);
            // Shares the ReservedCompound28 cache with EvaluateLetBody, so whichever body runs
            // first creates it.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ls3SymExp3 = VbPropertyNames.ReservedCompound28;
            if ((System.Object) ls3SymExp3 == null)
            {
                ls3SymExp3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.TypeMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbPropertyNames.ReservedCompound28 = ls3SymExp3;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult1 = parameterEvaluation.apply(ls3SymExp3, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterResult2 = parameterResult1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnevaluation = variableResult.apply(parameterResult.crossCons(parameterResult2), null, globals);
            return returnevaluation;
        }

        /// <summary>
        /// First shape tried by EvaluateSequenceBody: a z1228417 form whose two operands
        /// ParseAssignmentOperands binds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((System.Object) (exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.z1228417))) != null)
            {
                return ParseAssignmentOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds operand one to z1228365 and operand two to m228414 when there are exactly two.
        /// EvaluateSequenceBody reads both to rebuild the list (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAssignmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #endregion
    }
}
