/*
 * Implements four rewrite rules of a VB upgrade translator as one closure over Kablok
 * s-expressions: a from-OLE color rule, a to-OLE color rule, a UInt32 conversion rule and a void
 * rule, chosen by closureid. apply matches the argument list against the chosen rule's pattern,
 * which builds frames of variable bindings. It then evaluates the rule body in the closure
 * environment extended with a matching frame. Matching is split into small Match, Bind and Filter
 * steps that each return a frame or KStream.theEmptyStream. Multi-step chains resume through
 * flatmap with a GenericInternalFunction whose numeric label routes back into call.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Serializable closure atom. Each instance holds closureid to pick one rule, and the
    /// environment given at construction, kept by the base class as env, is the one every rule body
    /// extends with its matched bindings.
    /// </summary>
    [System.Serializable()]
    public class ColorConversionClosure : ClosureAtom
    {
        /// <summary>
        /// 0 selects the from-OLE rule, 1 the to-OLE rule, 2 the UInt32 rule and 3 the void rule;
        /// the switch in apply has cases only for these four values.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; getcopy passes null for it.
        /// </summary>
        public ColorConversionClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid against args. On a normal call with a match, the body
        /// is evaluated once, with only the first matching frame (getHead) adjoined to the
        /// closure's env. When exp is UpgradeSymbols.Callxoperator, the body is run for every
        /// matching frame through flatmap, so all solutions come back as one stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable temp = null;
            Flowable matchresult = null;
            switch (this.closureid)
            {
                case 3:
                    // Example: with closureid 3 and args (t, an argument-free AmpVoid form, e),
                    // the match yields the single frame {Type1=t, Exp=e}, and EvaluateVoidRule
                    // then applies ToRes to e.
                    matchresult = this.MatchVoidRuleArgs(args, env, globals);
                    if ((matchresult != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            return this.EvaluateVoidRule(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            // Label 18 resumes in call, which adjoins each frame in turn and
                            // evaluates the void body for it; the other cases use labels 16, 11
                            // and 6 for their own bodies.
                            return matchresult.flatmap(new GenericInternalFunction(this, 18, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    // UInt32 rule: args must be (AmpUint32 form, SourceType, Expression).
                    matchresult = this.MatchUInt32RuleArgs(args, env, globals);
                    if ((matchresult != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            return this.EvaluateUInt32Rule(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            return matchresult.flatmap(new GenericInternalFunction(this, 16, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    // To-OLE rule: args must be (Type1, Type2, Expression), with both types
                    // passing TypeIsColor.
                    matchresult = this.MatchToOleRuleArgs(args, env, globals);
                    if ((matchresult != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            return this.EvaluateToOleRule(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            return matchresult.flatmap(new GenericInternalFunction(this, 11, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    // From-OLE rule: args must be (Type1, Type2, Expression), with only Type2
                    // passing TypeIsColor.
                    matchresult = this.MatchFromOleRuleArgs(args, env, globals);
                    if ((matchresult != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            return this.EvaluateFromOleRule(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        else
                        {
                            return matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // No rule matched. Under Callxoperator the failure is reported as an empty stream so
            // callers see zero solutions. Otherwise, a SymbolAtom exp is returned unchanged, and
            // any other exp raises OutOfTheLanguageException carrying exp.
            if ((matchresult == KStream.theEmptyStream))
            {
                if ((exp == UpgradeSymbols.Callxoperator))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        return exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return matchresult;
        }
        
        /// <summary>
        /// Produces the same rule, with the same closureid, bound to a different environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ColorConversionClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Dispatches every GenericInternalFunction created by the outer class; label picks the
        /// next step and state carries what that step needs. Labels 18, 16, 11 and 6 get a solution
        /// stream in arg and state {globals}. Labels 17, 15, 12, 10, 9, 5, 2, 1 and 0 resume a
        /// match, with arg as the frame built so far and state {rest or whole expression, env,
        /// globals}. Label 14 uses {env, globals}. Labels 13, 8, 7, 4 and 3 hold a saved frame in
        /// state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable temp = null;
            Flowable ef = null;
            switch (label)
            {
                case 18:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field, which is shared across instances, so
                    // it keeps this value only until the next assignment to it.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    temp = this.EvaluateVoidRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 17:
                    // Void rule: arg is the frame holding Type1 after the AmpVoid check, and
                    // state[0] is the argument list left after it.
                    temp = this.BindVoidRuleExp(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    temp = this.EvaluateUInt32Rule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 15:
                    // UInt32 rule: state[0] is the two arguments after the leading AmpUint32 form.
                    temp = this.BindUInt32RuleArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    // Keeps the frame in arg only if IsColorCompleteType accepts the Type it
                    // binds, evaluated in the caller's environment extended with that frame.
                    ef = this.EvaluateIsColorCompleteType(((Environment)(state[0])).adjoin(((Frame)(arg))), ((Globals)(state[1])));
                    if ((ef == KStream.theEmptyStream))
                    {
                        temp = KStream.theEmptyStream;
                    }
                    else
                    {
                        // A single value decides at once: anything other than FALSE accepts the
                        // frame, and FALSE rejects it.
                        if (ef.isSingletonStream())
                        {
                            if ((ef != Globals.FALSE))
                            {
                                return ((Flowable)(arg));
                            }
                            temp = KStream.theEmptyStream;
                        }
                        else
                        {
                            // A stream of several test values is filtered value by value through
                            // label 13. The frame is emitted once for each value that is not
                            // FALSE.
                            Flowable cofilter_result = ef;
                            return cofilter_result.flatmap(new GenericInternalFunction(this, 13, new object[] {
                                            arg}));
                        }
                    }
                    break;
                case 13:
                    // Continuation of label 14. It passes the saved frame through when the test
                    // value is not FALSE, and otherwise yields an empty stream.
                    if ((arg != Globals.FALSE))
                    {
                        temp = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 12:
                    // state[0] is the whole expression given to MatchAmpTypeExpression, not its
                    // argument, so Type ends up bound to the complete AmpType form.
                    temp = this.BindType(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    temp = this.EvaluateToOleRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 10:
                    // To-OLE rule: arg is the frame that already holds a color-checked Type1, and
                    // the rest of the arguments go on to the Type2 check.
                    temp = this.MatchToOleRuleRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    // To-OLE rule: state[0] must hold exactly one argument, which becomes
                    // Expression.
                    temp = this.BindToOleRuleExpression(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                // Continuations of FilterColorType2 (label 8) and FilterColorType1 (label 7). Each
                // non-FALSE test value passes the saved match frame through once, and FALSE drops
                // it.
                case 7:
                    if ((arg != Globals.FALSE))
                    {
                        temp = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 6:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    temp = this.EvaluateFromOleRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 5:
                    // From-OLE rule: binds Expression from the single argument left after Type2.
                    temp = this.BindFromOleRuleExpression(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                // Continuations of FilterFromOleColorType2 (label 4) and FilterNotFromUserLibrary
                // (label 3), with the same keep-or-drop rule as labels 7 and 8.
                case 3:
                    if ((arg != Globals.FALSE))
                    {
                        temp = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Binds TheExp to the whole funcall expression saved by MatchIdCallExpression.
                    temp = this.BindTheExp(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Binds Exp to the single argument of a matched call to
                    // DrawingColorTranslatorToOleName.
                    temp = this.BindExp(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    // Binds Thetype to the whole flattened AmpType form saved by
                    // MatchFlattenedAmpType, not to the X inside it.
                    temp = this.BindThetype(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return temp;
        }
        
        /// <summary>
        /// Sub-pattern handed to MatchSchArgs in EvaluateToOleRuleBody. It accepts a KeywordFuncall
        /// form whose first argument is a KeywordId form naming DrawingColorTranslatorToOleName,
        /// and whose only other argument it binds to Orgexp.
        /// </summary>
        [System.Serializable()]
        public class ToOleCallMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Stored by the constructor; the matching methods read the env parameter passed to
            /// match instead.
            /// </summary>
            private Environment env = null;
            
            public ToOleCallMatcher(Environment e)
            {
                this.env = e;
            }
            
            public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // wfeFunctorCheckExpression yields null unless exp is a form headed by the given
                // functor. Otherwise its result is treated as a Compound whose cdr lists the
                // arguments.
                if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordFuncall))))
                {
                    return this.MatchFuncallArgs(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Example: for arguments (a KeywordId form naming DrawingColorTranslatorToOleName, x),
            /// the callee check passes, label 0 resumes with rest (x), and BindOrgexp binds Orgexp
            /// to x. An empty argument list fails.
            /// </summary>
            public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp != Compound.nil))
                {
                    Flowable first = this.MatchToOleKeywordId(exp.car, cframe, env, globals);
                    // The rest of the list, env and globals are saved in state so call(0) can pass
                    // them to BindOrgexp.
                    return first.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires exactly one remaining argument; zero, two or more arguments fail.
            /// </summary>
            public Flowable BindOrgexp(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (((exp != Compound.nil) 
                            && (exp.cdr == Compound.nil)))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Orgexp, exp.car));
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchToOleKeywordId(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId))))
                {
                    return this.MatchToOleKeywordIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Matches only the one-argument form whose name is equalp to
            /// DrawingColorTranslatorToOleName, and adds no bindings.
            /// </summary>
            public Flowable MatchToOleKeywordIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (((exp != Compound.nil) 
                            && ((exp.cdr == Compound.nil) 
                            && exp.car.equalp(VbNameTable.DrawingColorTranslatorToOleName))))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The nested matcher has one continuation, label 0, which binds Orgexp after the
            /// callee name has matched.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable temp = null;
                switch (label)
                {
                    case 0:
                        temp = this.BindOrgexp(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                }
                return temp;
            }
            
            /// <summary>
            /// Entry point used by the Sch matching machinery; returns the extended frame or the
            /// empty stream.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchFuncall(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Pattern for the void rule: three arguments, (Type1, an AmpVoid form with no arguments,
        /// Exp). Type1 is bound from the first argument without a check, the second must pass
        /// MatchVoidType, and label 17 binds Exp only if exactly one argument remains. For example,
        /// (t, AmpVoid form, e) yields {Type1=t, Exp=e}, while (t, AmpVoid form) or (t, AmpVoid
        /// form, e, f) yields the empty stream.
        /// </summary>
        public Flowable MatchVoidRuleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                f = f.addBinding(new Binding(UpgradeSymbols.Type1, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil))
            {
                Flowable first = this.MatchVoidType(exp.car, f, env, globals);
                return first.flatmap(new GenericInternalFunction(this, 17, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails unless exactly one argument is left, so extra trailing arguments reject the void
        /// rule.
        /// </summary>
        public Flowable BindVoidRuleExp(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchVoidType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVoid))))
            {
                return this.MatchVoidTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The AmpVoid form must carry no arguments of its own.
        /// </summary>
        public Flowable MatchVoidTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The result is whatever ToRes returns for the one-element list (Exp); Type1 is bound by
        /// the match but not read here.
        /// </summary>
        public Flowable EvaluateVoidRule(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Pattern for the UInt32 rule: (an argument-free AmpUint32 form, SourceType, Expression).
        /// The leading form is checked but not bound, and label 15 handles the remaining two
        /// arguments.
        /// </summary>
        public Flowable MatchUInt32RuleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable first = this.MatchSourceUInt32Type(exp.car, f, env, globals);
                return first.flatmap(new GenericInternalFunction(this, 15, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails unless exactly two arguments remain. It also fails when the source type is itself
        /// an argument-free AmpUint32 form, so a conversion from UInt32 to UInt32 never matches.
        /// Example: rest (s, x) gives {SourceType=s, Expression=x} unless s is an AmpUint32 form.
        /// </summary>
        public Flowable BindUInt32RuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if ((this.MatchTargetUInt32Type(exp.car, cframe, env, globals) != KStream.theEmptyStream))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchSourceUInt32Type: an AmpUint32 form with no arguments, adding no
        /// bindings.
        /// </summary>
        public Flowable MatchTargetUInt32Type(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpUint32))))
            {
                return this.MatchTargetUInt32TypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchTargetUInt32TypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSourceUInt32Type(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpUint32))))
            {
                return this.MatchSourceUInt32TypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSourceUInt32TypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point used by apply and by label 16.
        /// </summary>
        public Flowable EvaluateUInt32Rule(Environment env, Globals globals)
        {
            return this.EvaluateUInt32RuleBody(env, globals);
        }
        
        /// <summary>
        /// Label 14 calls this to test the frame bound by MatchAmpTypeExpression.
        /// </summary>
        public Flowable EvaluateIsColorCompleteType(Environment env, Globals globals)
        {
            return this.IsColorCompleteType(env, globals);
        }
        
        /// <summary>
        /// Same pattern as MatchAmpTypeExpression: binds Type to exp when exp is a one-argument
        /// AmpType form.
        /// </summary>
        public Flowable MatchTypeOfResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchAmpTypeExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Type test with no bindings: returns cframe when AMHelper.isType classes expr as
        /// ColorCompleteName, and otherwise the empty stream.
        /// </summary>
        public Flowable MatchColorCompleteName(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(UpgradeSymbols.ColorCompleteName, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builds a call to the function named ConvertToUInt32Name. It asks the GetType method of
        /// SymbolTableStar for the type of Expression. If that type is an AmpType form whose
        /// complete name is a ColorCompleteName, the argument is ForceTypeExpanded applied to
        /// (AmpInteger, SourceType, Expression), with Expression left raw. Otherwise, the argument
        /// is ToRes applied to Expression.
        /// </summary>
        public Flowable EvaluateUInt32RuleBody(Environment env, Globals globals)
        {
            // getHead keeps only the first type the lookup yields.
            Sexp r = MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).getHead();
            Flowable temp1 = null;
            Frame m = PairFrame.nil;
            // MatchAmpTypeExpression binds Type to r itself through label 12, and label 14 then
            // keeps the frame only when IsColorCompleteType accepts it.
            Flowable lf = this.MatchAmpTypeExpression(r, m, env, globals);
            temp1 = lf.flatmap(new GenericInternalFunction(this, 14, new object[] {
                            env,
                            globals}));
            // Only the first surviving frame is adjoined before building the call.
            if ((temp1 != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(temp1.getHead())));
                // The one-element name list is built on first use and cached in the static
                // VbNameTable.CompoundSlot42, so later calls in either branch reuse the same
                // Compound.
                return env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot42 ?? (VbNameTable.CompoundSlot42 = new Compound(VbNameTable.ConvertToUInt32Name, Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceTypeExpanded).apply(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Fallback when r is not a one-argument AmpType form or its complete name is not a
                // color type: the call wraps ToRes of Expression instead of a forced integer.
                temp1 = PairFrame.nil;
                env = env.adjoin(((Frame)(temp1.getHead())));
                return env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot42 ?? (VbNameTable.CompoundSlot42 = new Compound(VbNameTable.ConvertToUInt32Name, Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// Matches an AmpType form with exactly one argument and then, through label 12, binds Type
        /// to the whole form rather than to that argument.
        /// </summary>
        public Flowable MatchAmpTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp2 = null;
            temp2 = this.MatchAmpType(exp, cframe, env, globals);
            return temp2.flatmap(new GenericInternalFunction(this, 12, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Has no failing case: it always extends cframe with Type.
        /// </summary>
        public Flowable BindType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable MatchAmpType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))))
            {
                return this.MatchAmpTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument and adds no bindings; zero or several arguments fail.
        /// </summary>
        public Flowable MatchAmpTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same body as EvaluateIsColorCompleteType.
        /// </summary>
        public Flowable EvaluateIsColorCompleteTypeAgain(Environment env, Globals globals)
        {
            return this.IsColorCompleteType(env, globals);
        }
        
        /// <summary>
        /// Looks up the complete name of Type through the GetCompleteName method of SymbolTableStar
        /// and takes the first answer. It returns Globals.TRUE when that name is a
        /// ColorCompleteName type, and otherwise Globals.FALSE, so callers always get exactly one
        /// of those two values.
        /// </summary>
        public Flowable IsColorCompleteType(Environment env, Globals globals)
        {
            Sexp r = MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
            Flowable temp3 = null;
            Frame m = PairFrame.nil;
            temp3 = this.MatchColorCompleteName(r, PairFrame.nil, env, globals);
            if ((temp3 != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                temp3 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Binds Result to the whole expression; its own code has no failing case.
        /// </summary>
        public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Result, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Guard on a one-frame match that evaluates TypeIsColor on Type1 with that frame adjoined.
        /// A single non-FALSE value keeps matchresult, while FALSE or an empty result drops it. A
        /// stream of several values yields matchresult once per non-FALSE value through label 7.
        /// matchresult is cast to Frame, so it must be the frame itself, as BindToOleType1 returns,
        /// and not a stream of frames.
        /// </summary>
        public Flowable FilterColorType1(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable ef = null;
            ef = this.IsType1Color(env.adjoin(((Frame)(matchresult))), globals);
            if ((ef == KStream.theEmptyStream))
            {
                ef = KStream.theEmptyStream;
            }
            else
            {
                if (ef.isSingletonStream())
                {
                    if ((ef != Globals.FALSE))
                    {
                        ef = matchresult;
                    }
                    else
                    {
                        ef = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable cofilter_result = ef;
                    ef = cofilter_result.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                    matchresult}));
                }
            }
            return ef;
        }
        
        /// <summary>
        /// Applies the TypeIsColor function found in env to the one-element list (Type1).
        /// </summary>
        public Flowable IsType1Color(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.TypeIsColor).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindToOleType1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Pattern for the to-OLE rule: (Type1, Type2, Expression), where both types pass
        /// TypeIsColor. Type1 is bound and filtered here, label 10 binds and filters Type2 on the
        /// resulting frame, and label 9 binds Expression when exactly one argument is left.
        /// Example: (c1, c2, e) with both colors gives {Type1=c1, Type2=c2, Expression=e}; if c2 is
        /// not a color, the whole match is the empty stream.
        /// </summary>
        public Flowable MatchToOleRuleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable first = this.FilterColorType1(this.BindToOleType1(exp.car, f, env, globals), env, globals);
                return first.flatmap(new GenericInternalFunction(this, 10, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Receives the frame that already holds a color Type1, and extends that same frame so both
        /// type bindings reach the rule body.
        /// </summary>
        public Flowable MatchToOleRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable first = this.FilterColorType2(this.BindToOleType2(exp.car, cframe, env, globals), env, globals);
                return first.flatmap(new GenericInternalFunction(this, 9, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails unless exactly one argument remains after the two types.
        /// </summary>
        public Flowable BindToOleRuleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies TypeIsColor to Type2; same body as IsFromOleType2Color.
        /// </summary>
        public Flowable IsType2Color(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.TypeIsColor).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindToOleType2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same guard as FilterColorType1, but it tests Type2 and resumes multi-valued answers
        /// through label 8.
        /// </summary>
        public Flowable FilterColorType2(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable ef = null;
            ef = this.IsType2Color(env.adjoin(((Frame)(matchresult))), globals);
            if ((ef == KStream.theEmptyStream))
            {
                ef = KStream.theEmptyStream;
            }
            else
            {
                if (ef.isSingletonStream())
                {
                    if ((ef != Globals.FALSE))
                    {
                        ef = matchresult;
                    }
                    else
                    {
                        ef = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable cofilter_result = ef;
                    ef = cofilter_result.flatmap(new GenericInternalFunction(this, 8, new object[] {
                                    matchresult}));
                }
            }
            return ef;
        }
        
        /// <summary>
        /// Entry point used by apply and by label 11.
        /// </summary>
        public Flowable EvaluateToOleRule(Environment env, Globals globals)
        {
            return this.EvaluateToOleRuleBody(env, globals);
        }
        
        /// <summary>
        /// Translates Expression with ToRes and searches the result for calls to
        /// DrawingColorTranslatorToOleName. If the Sch match with ToOleCallMatcher succeeds, the
        /// first solution is adjoined and Caret is applied to (Sch, Orgexp), where Orgexp is the
        /// single argument of the matched call. Otherwise, the translated expression is returned
        /// unchanged through Result.
        /// </summary>
        public Flowable EvaluateToOleRuleBody(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).getHead();
            Flowable temp4 = null;
            Frame m = PairFrame.nil;
            // MatchSchArgs runs the matcher list against r from the empty frame m. Each solution
            // then goes through SchMatcherInternalFunction, which is given the Sch symbol that the
            // Caret call later reads. Each of the two steps gets its own ToOleCallMatcher instance
            // over the same env.
            temp4 = new MatchSchArgs().apply(new SchMatcherFuncList(new ColorConversionClosure.ToOleCallMatcher(env), null), r, m, env, globals).flatmap(new SchMatcherInternalFunction(UpgradeSymbols.Sch, new SchMatcherFuncList(new ColorConversionClosure.ToOleCallMatcher(env), null), r, env));
            if ((temp4 != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(temp4.getHead())));
                return env.lookupVariable(UpgradeSymbols.Caret).apply(env.lookupVariable(UpgradeSymbols.Sch).crossCons(env.lookupVariable(UpgradeSymbols.Orgexp).crossCons(Compound.nil)), null, globals);
            }
            {
                // Fallback: Result is bound to r, and that value is returned as the rule's output.
                temp4 = this.BindResult(r, PairFrame.nil, env, globals);
                if ((temp4 != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(temp4.getHead())));
                    return env.lookupVariable(UpgradeSymbols.Result);
                }
                else
                {
                    throw new OutOfTheLanguageException(VbNameTable.MatchCaseFlag);
                }
            }
        }
        
        /// <summary>
        /// Same test as MatchColorCompleteName, used here for TypeComplete.
        /// </summary>
        public Flowable MatchColorCompleteTypeName(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(UpgradeSymbols.ColorCompleteName, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Returns TRUE when the first value of Expression is a VbNamesReference by AMHelper.isType
        /// and its complete name is not reported by IsFromUserLibrary; otherwise returns FALSE.
        /// Expression is read raw here, not through ToRes.
        /// </summary>
        public Flowable IsExternalVbNamesReference(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Flowable temp5 = null;
            Frame m = PairFrame.nil;
            temp5 = this.FilterNotFromUserLibrary(this.MatchVbNamesReference(r, m, env, globals), env, globals);
            if ((temp5 != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                temp5 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Same keep-or-drop guard as the color filters, but driven by IsNotFromUserLibrary and
        /// resuming multi-valued answers at label 3.
        /// </summary>
        public Flowable FilterNotFromUserLibrary(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable ef = null;
            ef = this.IsNotFromUserLibrary(env.adjoin(((Frame)(matchresult))), globals);
            if ((ef == KStream.theEmptyStream))
            {
                ef = KStream.theEmptyStream;
            }
            else
            {
                if (ef.isSingletonStream())
                {
                    if ((ef != Globals.FALSE))
                    {
                        ef = matchresult;
                    }
                    else
                    {
                        ef = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable cofilter_result = ef;
                    ef = cofilter_result.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                    matchresult}));
                }
            }
            return ef;
        }
        
        /// <summary>
        /// Negates IsFromUserLibrary applied to the complete name of Expression: any first value
        /// other than FALSE gives FALSE, and FALSE gives TRUE.
        /// </summary>
        public Flowable IsNotFromUserLibrary(Environment env, Globals globals)
        {
            Flowable temp14 = null;
            if ((env.lookupVariable(UpgradeSymbols.IsFromUserLibrary).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                temp14 = Globals.FALSE;
            }
            else
            {
                temp14 = Globals.TRUE;
            }
            return temp14;
        }
        
        /// <summary>
        /// Type test with no bindings against VbNamesReference.
        /// </summary>
        public Flowable MatchVbNamesReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(UpgradeSymbols.VbNamesReference, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Pattern for the from-OLE rule: (Type1, Type2, Expression). Unlike the to-OLE pattern,
        /// Type1 is bound without a test and only Type2 must pass TypeIsColor. Label 5 then binds
        /// Expression if exactly one argument remains. Example: (s, c, e) with c a color gives
        /// {Type1=s, Type2=c, Expression=e}, and a two-argument list fails.
        /// </summary>
        public Flowable MatchFromOleRuleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                f = f.addBinding(new Binding(UpgradeSymbols.Type1, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil))
            {
                // Type2 is added to the frame that already holds Type1, and the color test runs
                // with both bindings visible.
                Flowable first = this.FilterFromOleColorType2(this.BindFromOleType2(exp.car, f, env, globals), env, globals);
                return first.flatmap(new GenericInternalFunction(this, 5, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindFromOleRuleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same guard as FilterColorType2, but routed through IsFromOleType2Color and label 4.
        /// </summary>
        public Flowable FilterFromOleColorType2(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable ef = null;
            ef = this.IsFromOleType2Color(env.adjoin(((Frame)(matchresult))), globals);
            if ((ef == KStream.theEmptyStream))
            {
                ef = KStream.theEmptyStream;
            }
            else
            {
                if (ef.isSingletonStream())
                {
                    if ((ef != Globals.FALSE))
                    {
                        ef = matchresult;
                    }
                    else
                    {
                        ef = KStream.theEmptyStream;
                    }
                }
                else
                {
                    Flowable cofilter_result = ef;
                    ef = cofilter_result.flatmap(new GenericInternalFunction(this, 4, new object[] {
                                    matchresult}));
                }
            }
            return ef;
        }
        
        public Flowable IsFromOleType2Color(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.TypeIsColor).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindFromOleType2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Chooses between a direct call and TranslateFromOle. The condition holds only when
        /// TypeComplete is a ColorCompleteName type and Expression is not an external
        /// VbNamesReference. When it holds, the output calls DrawingColorTranslatorFromOleName on
        /// Expression forced to AmpLong through ForceType; otherwise TranslateFromOle builds the
        /// output.
        /// </summary>
        public Flowable EvaluateFromOleRule(Environment env, Globals globals)
        {
            // TypeComplete is defined on env and fully evaluated with forceAllSolutions before
            // IsTypeCompleteColor reads it, so this step must come first.
            env.defineVariable(UpgradeSymbols.TypeComplete, this.EvaluateTypeComplete(env, globals)).forceAllSolutions();
            Flowable condition = null;
            // Outcomes: a color type with an external reference gives FALSE, and a color type
            // without one gives TRUE. A type that is not a color gives FALSE without checking the
            // reference.
            if ((this.IsTypeCompleteColor(env, globals).getHead() != Globals.FALSE))
            {
                if ((this.IsExternalVbNamesReference(env, globals).getHead() != Globals.FALSE))
                {
                    Flowable temp6 = Globals.FALSE;
                    condition = temp6;
                }
                else
                {
                    condition = Globals.TRUE;
                }
            }
            else
            {
                condition = Globals.FALSE;
            }
            Flowable temp7 = null;
            if ((condition.getHead() != Globals.FALSE))
            {
                // The callee name list is cached in the static VbNameTable.CompoundSlot43 on first
                // use.
                temp7 = env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot43 ?? (VbNameTable.CompoundSlot43 = new Compound(VbNameTable.DrawingColorTranslatorFromOleName, Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                temp7 = this.TranslateFromOle(env, globals);
            }
            return temp7;
        }
        
        /// <summary>
        /// Same binding as BindTheExp; EvaluateFromOleResult calls it in its fallback branch.
        /// </summary>
        public Flowable BindTheExpFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheExp, ((Flowable)(expr))));
            return cframe;
        }
        
        public Flowable BindTheExp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheExp, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Defines Result from EvaluateFromOleResult first, since both branches read it. If Equal
        /// reports Type1 equal to the AmpString type, the output calls the member named
        /// ToStringName on Result with no arguments, built with KeywordDot. Any other Type1 returns
        /// Result directly.
        /// </summary>
        public Flowable TranslateFromOle(Environment env, Globals globals)
        {
            env.defineVariable(UpgradeSymbols.Result, this.EvaluateFromOleResult(env, globals)).forceAllSolutions();
            Flowable temp8 = null;
            if ((env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.AmpString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
            {
                // ToStringName is wrapped in a one-element list cached in the static
                // VbNameTable.CompoundSlot54.
                temp8 = env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot54 ?? (VbNameTable.CompoundSlot54 = new Compound(VbNameTable.ToStringName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                temp8 = env.lookupVariable(UpgradeSymbols.Result);
            }
            return temp8;
        }
        
        /// <summary>
        /// Reads TypeComplete, which EvaluateFromOleRule must already have defined, and maps the
        /// ColorCompleteName test to TRUE or FALSE.
        /// </summary>
        public Flowable IsTypeCompleteColor(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(UpgradeSymbols.TypeComplete).getHead();
            Flowable temp9 = null;
            Frame m = PairFrame.nil;
            temp9 = this.MatchColorCompleteTypeName(r, PairFrame.nil, env, globals);
            if ((temp9 != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                temp9 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Translates Expression with ToRes. If the result is a call to
        /// DrawingColorTranslatorToOleName with one argument, that argument (Exp) is returned,
        /// which removes the to-OLE wrapper. Otherwise, TheExp is bound to the translated
        /// expression and GenerateOleColorTranslation is applied to it. Example: a translated
        /// to-OLE call with argument a yields a.
        /// </summary>
        public Flowable EvaluateFromOleResult(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals).getHead();
            Flowable temp10 = null;
            Frame m = PairFrame.nil;
            temp10 = this.MatchIdCallExpression(r, m, env, globals);
            // Only the first matching frame is adjoined before Exp is read.
            if ((temp10 != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(temp10.getHead())));
                return env.lookupVariable(UpgradeSymbols.Exp);
            }
            {
                // BindTheExpFallback always extends the frame, so the else branch below is reached
                // only if that binding reports the empty stream.
                temp10 = this.BindTheExpFallback(r, PairFrame.nil, env, globals);
                if ((temp10 != KStream.theEmptyStream))
                {
                    env = env.adjoin(((Frame)(temp10.getHead())));
                    return env.lookupVariable(UpgradeSymbols.GenerateOleColorTranslation).apply(env.lookupVariable(UpgradeSymbols.TheExp).crossCons(Compound.nil), null, globals);
                }
                else
                {
                    throw new OutOfTheLanguageException(VbNameTable.MatchCaseFlag);
                }
            }
        }
        
        /// <summary>
        /// Matches a KeywordFuncall form through MatchFuncallFunctor, which binds Exp, and then
        /// binds TheExp to the whole form through label 2.
        /// </summary>
        public Flowable MatchIdCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp11 = null;
            temp11 = this.MatchFuncallFunctor(exp, cframe, env, globals);
            return temp11.flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable MatchFuncallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordFuncall))))
            {
                return this.MatchFuncallArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as ToOleCallMatcher.MatchFuncallArgs, but it resumes at label 1, so the
        /// single remaining argument is bound to Exp instead of Orgexp.
        /// </summary>
        public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable first = this.MatchToOleKeywordId(exp.car, cframe, env, globals);
                return first.flatmap(new GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument after the callee name.
        /// </summary>
        public Flowable BindExp(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchToOleKeywordId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId))))
            {
                return this.MatchToOleKeywordIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same check as the nested matcher: exactly one argument, equalp to
        /// DrawingColorTranslatorToOleName.
        /// </summary>
        public Flowable MatchToOleKeywordIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbNameTable.DrawingColorTranslatorToOleName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Flattens Type1 with GetFlattenType and takes the first answer. If that answer is a
        /// one-argument AmpType form, the method returns the complete name that SymbolTableStar's
        /// GetCompleteName gives for the whole form, bound as Thetype. Otherwise it returns Type1
        /// unchanged, so TypeComplete may hold either a complete name or the original type.
        /// </summary>
        public Flowable EvaluateTypeComplete(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(UpgradeSymbols.GetFlattenType).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Compound.nil), null, globals).getHead();
            Flowable temp12 = null;
            Frame m = PairFrame.nil;
            temp12 = this.MatchFlattenedAmpType(r, m, env, globals);
            if ((temp12 != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(temp12.getHead())));
                // Thetype holds the whole AmpType form, not its inner X.
                return MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Thetype).crossCons(Compound.nil), null, globals);
            }
            else
            {
                temp12 = PairFrame.nil;
                env = env.adjoin(((Frame)(temp12.getHead())));
                return env.lookupVariable(UpgradeSymbols.Type1);
            }
        }
        
        /// <summary>
        /// MatchFlatAmpType binds X to the single argument, and label 0 then binds Thetype to the
        /// whole exp saved in state.
        /// </summary>
        public Flowable MatchFlattenedAmpType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp13 = null;
            temp13 = this.MatchFlatAmpType(exp, cframe, env, globals);
            return temp13.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable BindThetype(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Thetype, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only AmpType forms; the argument check and binding happen in BindX.
        /// </summary>
        public Flowable MatchFlatAmpType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))))
            {
                return this.BindX(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to X; zero or several arguments fail.
        /// </summary>
        public Flowable BindX(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
