/*
 * Implements four pattern-matched rules of a Kablok-runtime closure, and `closureid` picks which
 * one runs. Each rule matches the argument list against a fixed shape and binds symbols such as
 * TargetType, SourceType and Expr in a fresh frame. On a match it evaluates a body in the
 * closure's environment extended with that frame, applying other environment functions to the
 * bound values. When `apply` gets `UpgradeSymbols.Callxoperator` as `exp`, the match stream is
 * instead flat-mapped through `GenericInternalFunction` callbacks that re-enter `call` with a
 * numeric label and a state array. A failed match yields `KStream.theEmptyStream`, returns `exp`
 * when it is a symbol, or throws.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using System;

    [Serializable]
    public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for rule 3. It binds TargetType to the first element and SourceType to the
        /// second, keeps the frame only if ResolveMatch's TypeInherits test accepts it, then
        /// flat-maps through call label 2 so BindSingleTerm binds Expr. For example, (A B e) gives
        /// TargetType=A, SourceType=B, Expr=e. An empty list or (A) yields theEmptyStream here, and
        /// (A B) or (A B e f) fail later in BindSingleTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every match starts from the empty PairFrame. addBinding returns the extended frame,
            // which is reassigned each time.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reference comparison against the nil compound sentinel; an empty argument list ends
            // the match at once.
            bool test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!test)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is now the tail after the first element, and it must still hold a second
            // element.
            test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!test)
            {
                // Order matters: SourceType is bound first, and the TypeInherits guard then runs
                // on a frame holding both types; only afterwards is Expr bound. The state array
                // carries the tail after the second element plus env and globals, in the layout
                // call's label 2 reads.
                return ResolveMatch(this.BindTerm(exp.car, frame, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs through call label 2 with the guarded frame as cframe. The condition holds only
        /// when exp is non-nil and its cdr is nil, i.e. exactly one element remains; that element
        /// is bound to Expr and the extended frame is returned. Zero, two or more remaining
        /// elements give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters a candidate frame by the result of ApplyQueryRule. Empty input stays empty, and
        /// an empty test result rejects the frame. A singleton result keeps the frame unless it is
        /// the Globals.FALSE object itself. A longer result stream is flat-mapped through call
        /// label 1, which maps each non-FALSE element to the original frame and FALSE to the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool test = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(!test)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            result = null;
            // The test runs in env extended with the candidate frame, so the lookups of SourceType
            // and TargetType see the values just bound. The cast relies on callers passing a
            // frame, as BindTerm returns.
            result = this.ApplyQueryRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            test = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(!test)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                test = !result.isSingletonStream();
                if(!test)
                {
                    // Comparison is by reference to the FALSE object, so only that exact object
                    // rejects; any other single value keeps the match.
                    test = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(!test)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // state[0] carries the frame so label 1 can hand it back for each accepted
                    // element.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the function bound to TypeInherits and applies it to the two-element list
        /// (SourceType TargetType), built by crossCons onto nil, so the source type comes first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQueryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.TypeInherits).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Adds a SourceType binding for exp to cframe. This step has no failure case and never
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }

        /// <summary>
        /// Body of rule 3: applies ToRes separately to Expr and to TargetType, then calls the
        /// KeywordCast function on the two results in that order, i.e. KeywordCast(ToRes(Expr),
        /// ToRes(TargetType)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matcher for rule 2. Only a list of exactly three elements matches, and the elements are
        /// bound in order to TargetType, SourceType and Expr. For example, (A B e) gives
        /// TargetType=A, SourceType=B, Expr=e. Any other length yields theEmptyStream, and no type
        /// guard is applied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp.Length() == 3)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 2: first computes GetDefaultPropsToScalar(Expr), then calls
        /// ApplyTypeConversionFunction with the list (TargetType SourceType thatResult).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConjunctionQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ApplyTypeConversionFunction).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Matcher for rule 1, with the same shape and binding order as BindTripleForm. Exactly
        /// three elements bind TargetType, SourceType and Expr; any other length yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp.Length() == 3)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 1. It builds a flag that is TRUE only when Asp() has a head other than
        /// FALSE and the value bound to MustExtractDefaultProp has head FALSE; every other
        /// combination gives FALSE. A FALSE flag returns GetDefaultPropOfType(TargetType,
        /// SourceType, Expr), and TRUE returns ToRes(Expr). For example, Asp() being FALSE always
        /// leads to GetDefaultPropOfType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_ternaryreturn;
            // Asp is called with an empty argument list and only the head of its result is
            // inspected. MustExtractDefaultProp, by contrast, is read as a value and not called.
            if((object)env.lookupVariable(UpgradeSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                if((object)env.lookupVariable(UpgradeSymbols.MustExtractDefaultProp).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    temp_ternaryreturn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    temp_ternaryreturn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
            else
            {
                temp_ternaryreturn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return (object)temp_ternaryreturn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.GetDefaultPropOfType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 0. The argument list must hold exactly one element, the same test
        /// BindSingleTerm uses, and that element is checked with an empty frame by
        /// CheckFunctorExpression. An empty or longer list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.CheckFunctorExpression(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Asks WfeHelper.wfeFunctorCheckExpression to check exp against AmpFunType, where a null
        /// answer means no match. A non-null answer is cast to Compound, and its cdr (the elements
        /// after the head) goes to BindPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp test_if_conclusion = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType);
            if(test_if_conclusion != null)
            {
                return this.BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)test_if_conclusion).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two elements: the first is bound to FunctorType and the second to
        /// ArgTypes. For example, the list (f (t1 t2)) gives FunctorType=f and ArgTypes=(t1 t2).
        /// Other lengths yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctorType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgTypes, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 0: applies ForceIntToShort separately to FunctorType and to ArgTypes, then
        /// applies the function bound to AmpFunType to those two results in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpFunType).apply(env.lookupVariable(UpgradeSymbols.ForceIntToShort).apply(env.lookupVariable(UpgradeSymbols.FunctorType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceIntToShort).apply(env.lookupVariable(UpgradeSymbols.ArgTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Callback entry for GenericInternalFunction: label selects the continuation, state is the
        /// array given when the callback was built, and arg is the stream element being mapped.
        /// Labels 0 and 3 finish rules 0 and 3 for each frame. Label 1 is ResolveMatch's filter and
        /// label 2 is the Expr binding step. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                case 3:
                    // The frame comes from arg's head and is adjoined to the closure's own env,
                    // not to an env from state. The result goes into the static
                    // InternalFunction.addjoinresult, which every instance shares and every label
                    // 0 or 3 call overwrites; it is read on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ExpandDisjunction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state [0]);
                    break;
                case 2:
                    // state has the layout EvaluateConjunction builds, {remaining tail, env,
                    // globals}. arg is cast directly to Frame here rather than taken via getHead.
                    result = this.BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [1], (Zenletia.Kablok.Runtime.evaluator.Globals) state [2]);
                    break;
                case 1:
                    // Only the exact Globals.FALSE object drops the element; anything else maps to
                    // the frame carried in state[0].
                    if(!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state [0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Same steps as label 3, but running rule 0's body; state holds only globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.BuildDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state [0]);
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses which rule apply runs, from 0 to 3. Any other value matches nothing, leaves temp
        /// null and makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the base constructor; cid alone chooses the rule.
        /// </summary>
        public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args: its matcher produces a frame stream, and a
        /// match is turned into the body's result. Rules 0 and 3 branch on exp. With Callxoperator,
        /// every frame in the stream is evaluated through call; otherwise only the head frame is
        /// used, evaluated directly. Rules 1 and 2 always use the head frame directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            bool test = false;
            switch(this.closureid)
            {
                case 3:
                    temp = this.EvaluateConjunction(args, this.env, globals);
                    test = (object)temp == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!test)
                    {
                        // Reference check against the Callxoperator symbol object chooses between
                        // stream-wide evaluation and head-only evaluation.
                        test = (object)exp == (object)UpgradeSymbols.Callxoperator;
                        if(!test)
                        {
                            result = this.ExpandDisjunction(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        }
                        else
                        {
                            // state holds only globals because call's label 3 takes env from the
                            // closure's own field.
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    temp = this.BindTripleForm(args, this.env, globals);
                    test = (object)temp == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!test)
                    {
                        result = this.BuildConjunctionQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                    }
                    break;
                case 1:
                    temp = this.BindTripleArguments(args, this.env, globals);
                    test = (object)temp == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!test)
                    {
                        result = this.EvaluateNegation(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                    }
                    break;
                case 0:
                    temp = this.EvaluateSingleClause(args, this.env, globals);
                    test = (object)temp == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!test)
                    {
                        test = (object)exp == (object)UpgradeSymbols.Callxoperator;
                        if(!test)
                        {
                            result = this.BuildDisjunctionQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        }
                        else
                        {
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                default:
                    break;
            }
            // Failure handling when the matcher returned theEmptyStream. If exp is Callxoperator
            // the result is theEmptyStream. Otherwise a SymbolAtom exp is returned unchanged, and
            // any other exp throws OutOfTheLanguageException carrying exp.
            test = !((object)temp == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(!test)
            {
                test = !((object)exp == (object)UpgradeSymbols.Callxoperator);
                if(!test)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if(!test)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a closure with the same rule id bound to the given env, passing null for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure(this.closureid, env, null);
        }
    }
}
