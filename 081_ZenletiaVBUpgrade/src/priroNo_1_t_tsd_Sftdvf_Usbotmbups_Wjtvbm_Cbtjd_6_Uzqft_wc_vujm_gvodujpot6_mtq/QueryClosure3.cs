/*
 * Implements four rewrite rules in one closure type, and the value of closureid picks which rule
 * apply runs. Each rule requires a single argument and matches it against a pattern headed by the
 * MinusMarker or PlusMarker functor, which yields a stream of binding frames. A rebuilt expression
 * is then evaluated through SimplifyArithmeticExpression in the closure's environment, adjoined
 * with a matched frame. Steps that must continue over a stream are deferred by handing this
 * object, an integer label and a state array to flatmap or interleave, and the stream calls back
 * into call, which dispatches on the label. When the caller passes CallXOperator as exp, every
 * match is rewritten; otherwise only the first match is used.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    /// <summary>
    /// Instances differ only in closureid and in the captured environment held by the ClosureAtom
    /// base. The matchers, the rewriters and the call dispatcher all read that environment or take
    /// it as a parameter, so one instance serves every deferred step of its rule.
    /// </summary>
    [Serializable()]
    public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Selects the rule in apply: 3 and 2 are the nested MinusMarker rules, 1 is the
        /// one-operand PlusMarker rule and 0 is the QuoteSymbol splitting rule. Any other value
        /// matches no case. getcopy carries this value over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the rule id and passes the environment to the base ClosureAtom, where apply and
        /// call read it as env. The globals argument is not stored, so getcopy loses nothing by
        /// passing null.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Entry matcher for rule 3. args must be a list of exactly one element; nil, or a list of
        /// two or more elements, gives the empty stream, which apply then treats as no match. The
        /// single element is matched starting from the empty PairFrame, so only bindings made
        /// during this match appear in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the argument to be a form headed by MinusMarker, as decided by
        /// WfeHelper.wfeFunctorCheckExpression. A non-null result is cast to Compound, and its cdr,
        /// the operands after the head, goes to EvaluateRestForms. A null result means no match and
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
            {
                return this.EvaluateRestForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first operand with EvaluateFirstForm, which yields frames, and sends each
        /// frame to call label 7 through flatmap. The state array holds the remaining operands, env
        /// and globals in that order, and case 7 in call reads them back in the same order. An
        /// empty operand list gives the empty stream without any callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.EvaluateFirstForm(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface target = this;
                int label = 7;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from call label 7, with cframe holding the Exp1 and Exp2 bindings from the first
        /// operand. Exactly one operand must remain, so a MinusMarker form with one or three
        /// operands fails here. That last operand is bound as C1 and then checked by
        /// ApplyMatchResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.ApplyMatchResult(this.BindPattern(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps the frame only if IsNumber, evaluated with the frame's bindings visible, does not
        /// come back as FALSE. The result is the frame itself, the empty stream, or a lazily
        /// filtered stream that repeats the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                res = null;
                // env.adjoin places the frame's bindings, including C1, in front of the closure's
                // environment, so that SeedAssertionStream can look up C1.
                res = this.SeedAssertionStream(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A single result is compared by identity with Globals.FALSE. FALSE drops the
                    // match, and any other value returns the original frame, not the test result.
                    if ((res.isSingletonStream() == true))
                    {
                        if ((res == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            res = matchresult;
                        }
                    }
                    else
                    {
                        // A multi-valued test result is filtered lazily by call label 6, which
                        // emits the frame once for each element that is not FALSE. For three test
                        // values of which one is FALSE, the frame appears twice in the result.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface target = this;
                        int label = 6;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        res = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
                    }
                }
                return res;
            }
        }
        
        /// <summary>
        /// Applies the value bound to IsNumber in env to a one-element argument list that holds the
        /// value of C1. crossCons builds that list onto Compound.nil. The result only makes sense
        /// after ApplyMatchResult has adjoined the frame that binds C1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeedAssertionStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds C1 to the given operand without any test; the IsNumber check comes afterwards in
        /// ApplyMatchResult. The extended frame is returned as the match stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, exp));
            return cframe;
        }
        
        /// <summary>
        /// The first operand of the outer MinusMarker form must itself be a MinusMarker form, and
        /// its operands go to BindTypedVariable. Anything else gives the empty stream, so flatmap
        /// in EvaluateRestForms produces no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
            {
                return this.BindTypedVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands. The first is bound as Exp1 with no test, and the second
        /// is bound as Exp2 only if AMHelper.isType accepts it as RAdditiveOpEndingWithConstant in
        /// env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
                exp = exp.cdr;
                // When the type test rejects the second operand, the frame that already holds Exp1
                // is dropped, because the empty stream is returned in its place.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds and evaluates rule 3's replacement in an environment that binds Exp1, Exp2 and
        /// C1. Exp2 and C1 are put under PlusMarker and simplified. That result becomes the second
        /// operand of MinusMarker, after Exp1, and the whole is simplified again. Each step applies
        /// a value looked up in env to a list built by crossCons onto Compound.nil, with null
        /// passed as the exp argument of apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusMarker).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 2, with the same one-element check as StartQuery and an empty
        /// starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSecondaryQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateSecondForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The outer form for rule 2 must also be headed by MinusMarker, and its operands go to
        /// EvaluateSecondRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
            {
                return this.EvaluateSecondRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as EvaluateRestForms, but the first operand is matched by EvaluateThirdForm,
        /// which requires a PlusMarker form. Frames continue at call label 4, with the same
        /// three-slot state layout of remaining operands, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.EvaluateThirdForm(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface target = this;
                int label = 4;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called from call label 4. As in EvaluateSingleStep, exactly one operand must remain
        /// after the first, and it becomes C1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.ApplySecondMatchResult(this.BindSecondPattern(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same FALSE filtering as ApplyMatchResult, but a multi-valued test is continued at call
        /// label 3 instead of 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                res = null;
                res = this.SeedSecondStream(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((res.isSingletonStream() == true))
                    {
                        if ((res == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            res = matchresult;
                        }
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface target = this;
                        int label = 3;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        res = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
                    }
                }
                return res;
            }
        }
        
        /// <summary>
        /// Same evaluation as SeedAssertionStream: IsNumber applied to C1 in the adjoined
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeedSecondStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the last operand as C1 for rule 2; ApplySecondMatchResult does the test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, exp));
            return cframe;
        }
        
        /// <summary>
        /// The first operand for rule 2 must be a PlusMarker form, and its operands go to
        /// BindTypedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusMarker)) != null)
            {
                return this.BindTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same checks as BindTypedVariable: exactly two operands, Exp1 bound without a test, and
        /// Exp2 bound only if it is of type RAdditiveOpEndingWithConstant. A rejected second
        /// operand gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
                exp = exp.cdr;
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 2's replacement, mirroring BuildJoinQuery with the markers swapped. Exp2 and C1 go
        /// under MinusMarker and are simplified, that result becomes the second operand of
        /// PlusMarker after Exp1, and the whole is simplified.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusMarker).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 1: a single argument, matched from an empty frame by
        /// EvaluateThirdFormHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartThirdQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateThirdFormHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument must be a PlusMarker form, and its operands go to BindSingleVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusMarker)) != null)
            {
                return this.BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the PlusMarker form has exactly one operand, which is bound as
        /// XSymbol. Zero operands, or two or more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1's replacement passes the value bound to XSymbol alone to
        /// SimplifyArithmeticExpression, so a PlusMarker form with a single operand is replaced by
        /// that operand, simplified.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 0: a single argument, matched from an empty frame by
        /// EvaluateRuleForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRuleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateRuleForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument must be a PlusMarker form, and its whole operand list goes to
        /// EvaluateRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusMarker)) != null)
            {
                return this.EvaluateRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the segment search with both the scan position and the segment start at the head
        /// of the operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans the operand list for an element that equalp QuoteSymbol. At each such element it
        /// yields a frame in which S1 is bound to the operands before the element and S2 to the
        /// operands after it. On the first hit it returns at once and interleaves that match with a
        /// GenericPromise for call label 0. The promise resumes the scan one element further on, so
        /// later occurrences are only found when the stream is forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // saveframe is the frame before S1 is bound. The resumed search receives it, so that
            // search binds a fresh S1 instead of adding a second S1 binding to this frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // This SegmentAtom starts at iseg and is widened by setEnd as the scan moves.
            // Returning right after a match stops this call from moving the end of a segment that
            // a yielded frame has already bound.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, sexp));
            // Trace for the operands (a q b), where q equals QuoteSymbol. The first pass fails at
            // a, and the segment end moves to (q b), so S1 covers (a). The next pass matches q and
            // binds S2 to (b). The resumed search from (b) finds no further marker.
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            )
            {
                // SkipLeadingMarker returns the empty stream unless the current element is the
                // marker, so a non-empty result means a match at this position.
                if (((matchresult = this.SkipLeadingMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matchresult;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface target = this;
                    int label = 0;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = saveframe;
                    state[3] = env;
                    state[4] = globals;
                    // The state holds the current position, not the position after it. Call label
                    // 0 takes the cdr before scanning again, which steps past the marker just
                    // matched.
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
                }
                exp = exp.cdr;
                sexp.setEnd(exp);
            }
            // The loop only ends with exp at nil, where SkipLeadingMarker gives the empty stream,
            // so an operand list without the marker yields no match.
            return this.SkipLeadingMarker(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests whether the list starts with an element that equalp QuoteSymbol. If it does, the
        /// marker is dropped and BindSegmentRest binds the rest as S2. Given (q b), S2 is bound to
        /// (b); given (b) or nil, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.car.equalp(VisualBasicNameTable.QuoteSymbol) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to a segment that runs from exp to the end of the list, marked by Compound.nil.
        /// The value of the assignment, the extended frame, is what is returned. When the marker is
        /// the last element, exp is nil here and S2 is still bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Rule 0's replacement splices S1 and S2 with crossAppend into one argument list for
        /// PlusMarker, leaving out the matched marker, and then simplifies the result. For the
        /// operands (a q b), this evaluates PlusMarker over (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusMarker).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Callback that the stream methods invoke for deferred steps. label says which step to
        /// run, and state holds what the scheduling method stored. Labels 7 and 4 continue matching
        /// from a first-operand frame, and labels 6 and 3 filter a test value against FALSE. Labels
        /// 8, 5, 2 and 1 rewrite one frame for rules 3, 2, 1 and 0, and label 0 resumes the segment
        /// search.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 8:
                    // arg is one element of the match stream, and its head is the frame, which is
                    // adjoined to the closure's env. The adjoined environment is written to the
                    // static InternalFunction.addjoinresult before use, so that shared field is
                    // overwritten on every rewrite. Slot 0 holds globals, as apply stored it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 7:
                    // arg is the frame from the first operand. The state holds the remaining
                    // operands, env and globals, as EvaluateRestForms stored them.
                    result = this.EvaluateSingleStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 6:
                    // arg is one value of the IsNumber result, and slot 0 is the frame, which is
                    // passed on for any value other than FALSE.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    // Same as label 8, but rewrites with rule 2's BuildSecondJoinQuery.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildSecondJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    // Continues rule 2 from its first-operand frame, with the state that
                    // EvaluateSecondRest stored.
                    result = this.EvaluateSecondStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    // Rule 2's counterpart of label 6: keeps the frame in slot 0 unless arg is
                    // FALSE.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Rewrites one rule 1 frame by simplifying the value bound to XSymbol.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ReturnFrameStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    // Rewrites one rule 0 frame by joining S1 and S2 under PlusMarker.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildAppendQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // state[0] is the position where the last marker was found. Taking its cdr
                    // resumes past that marker, with the saved frame and the original segment
                    // start, so earlier operands, including the marker, end up in the new S1.
                    result = this.EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Runs the rule that closureid selects on args. The match stream is built first. If it is
        /// non-empty and exp is not CallXOperator, only the first frame, taken with getHead, is
        /// rewritten and returned. With CallXOperator, every frame is rewritten lazily through
        /// flatmap and the matching call label.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            switch (this.closureid)
            {
                case 3:
                    matchresult = this.StartQuery(args, this.env, globals);
                    if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // exp is compared by reference with CallXOperator, and the same test picks
                        // the branch for every rule below.
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            result = this.BuildJoinQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinMatches = matchresult;
                            Zenletia.Kablok.Runtime.utils.DelayedCallInterface joinTarget = this;
                            int joinLabel = 8;
                            object[] joinState;
                            joinState = new object[1];
                            // Label 8 reads globals from slot 0 and takes env from the closure
                            // itself.
                            joinState[0] = globals;
                            result = joinMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(joinTarget, joinLabel, joinState));
                        }
                    }
                    break;
                case 2:
                    matchresult = this.StartSecondaryQuery(args, this.env, globals);
                    if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            // First-match path for rule 2: only the head frame is adjoined and
                            // rewritten.
                            result = this.BuildSecondJoinQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondJoinMatches = matchresult;
                            Zenletia.Kablok.Runtime.utils.DelayedCallInterface secondJoinTarget = this;
                            int secondJoinLabel = 5;
                            object[] secondJoinState;
                            secondJoinState = new object[1];
                            secondJoinState[0] = globals;
                            result = secondJoinMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(secondJoinTarget, secondJoinLabel, secondJoinState));
                        }
                    }
                    break;
                case 1:
                    matchresult = this.StartThirdQuery(args, this.env, globals);
                    if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            // First-match path for rule 1: the head frame's XSymbol value is
                            // simplified.
                            result = this.ReturnFrameStream(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameMatches = matchresult;
                            Zenletia.Kablok.Runtime.utils.DelayedCallInterface frameTarget = this;
                            int frameLabel = 2;
                            object[] frameState;
                            frameState = new object[1];
                            frameState[0] = globals;
                            result = frameMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(frameTarget, frameLabel, frameState));
                        }
                    }
                    break;
                case 0:
                    matchresult = this.StartRuleQuery(args, this.env, globals);
                    if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            // First-match path for rule 0: the first QuoteSymbol found decides the
                            // split.
                            result = this.BuildAppendQuery(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable appendMatches = matchresult;
                            Zenletia.Kablok.Runtime.utils.DelayedCallInterface appendTarget = this;
                            int appendLabel = 1;
                            object[] appendState;
                            appendState = new object[1];
                            appendState[0] = globals;
                            result = appendMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(appendTarget, appendLabel, appendState));
                        }
                    }
                    break;
            }
            // No match. With CallXOperator the caller gets the empty stream. Otherwise a
            // SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException. For example, args with two elements fails every Start
            // method and ends up here.
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        return exp;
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
        /// Copies the rule into a new environment and keeps closureid. Passing null globals is
        /// enough because the constructor does not store them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(this.closureid, env, null);
        }
    }
}
