/*
 * Matches an argument s-expression against two shapes and builds a result for a control's MaxDate
 * member by calling function values looked up in the environment. apply binds the arguments, then
 * ComputeMaxDate tries the pair shape and then the alternate shape, in that order. Each matcher
 * returns either a Frame of bindings or the empty stream, and a matched frame is adjoined to the
 * environment before any builder reads ControlVar or DateVar. The call and ifmethod overrides are
 * entry points that runtime helper objects invoke by integer label.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.kni;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    [System.Serializable()]
    public class MSComCtl2_DTPicker_MaxDate : ClosureAtom
    {
        
        /// <summary>
        /// The captured environment is the one apply matches incoming arguments against.
        /// </summary>
        public MSComCtl2_DTPicker_MaxDate(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment uenv_gen_9 = null;
            // mmpat binds the whole argument list under ArgsPattern in a new environment layered
            // on the captured one, so ComputeMaxDate can read it back.
            uenv_gen_9 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.ArgsPattern, args , this.env);
            return ComputeMaxDate(uenv_gen_9, globals);
        }
        
        public Flowable ComputeMaxDate(Environment uenv_g907, Globals globals)
        {
            // Only the first argument is inspected; any further arguments are ignored by both
            // matchers.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result_g6916 = uenv_g907.lookupVariable(MapSymbols.ArgsPattern).getHead();
            Flowable t919 = null;
            // Matching starts from an empty frame, so the resulting frame holds only the bindings
            // this rule adds.
            Frame mframe_g918 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The pair shape is tried first, so an expression that fits it never reaches the
            // alternate matcher below.
            if (((object)(t919 = MatchLeftPattern( result_g6916, mframe_g918, uenv_g907, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The matched frame is adjoined so that the lookups on the next line see the
                // ControlVar binding made by BindLeftPattern.
                uenv_g907 = uenv_g907.adjoin(((Frame)(t919.getHead())));
                // The result is MemberAccessFn applied to two items: the translated control and an
                // identifier built from MaxDateName. The MaxDateName compound is created on first
                // use and cached on ControlPatternMap, where ApplyMaxDateRule shares it.
                return uenv_g907.lookupVariable(MapSymbols.MemberAccessFn).apply(uenv_g907.lookupVariable(MapSymbols.TranslateFn).apply(uenv_g907.lookupVariable(MapSymbols.ControlVar).crossCons(Compound.nil), null, globals).crossCons(uenv_g907.lookupVariable(MapSymbols.IdentifierFn).apply(ControlPatternMap.PatternCompound11023 != null ? ControlPatternMap.PatternCompound11023 : (ControlPatternMap.PatternCompound11023 = new Compound(ControlPatternMap.MaxDateName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                if (((object)(t919 = MatchAlternatePattern( result_g6916, mframe_g918, uenv_g907, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    uenv_g907 = uenv_g907.adjoin(((Frame)(t919.getHead())));
                    // Adjoining before ApplyMaxDateRule makes both ControlVar and DateVar visible
                    // to it.
                    return ApplyMaxDateRule(uenv_g907, globals);
                }
                else
                {
                    t919 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Input that fits neither shape gives the empty list rather than the empty
                    // stream, so callers get a plain nil result.
                    return Compound.nil;
                }
            }
        }
        
        public Flowable ApplyMaxDateRule(Environment uenv_g937, Globals globals)
        {
            // DateVar is rebound to the output of a chain of tests. First EvaluateFn is applied to
            // the raw operand; the ifinternalfunction holding labels 8 and 7 routes into ifmethod,
            // where label 8 limits the value as an integer and label 7 tests it with TypeCheckFn.
            // DateVar is replaced here so that the literal built on the next line uses this
            // processed value and not the raw operand.
            uenv_g937.setVariable(MapSymbols.DateVar, uenv_g937.lookupVariable(MapSymbols.EvaluateFn).apply(uenv_g937.lookupVariable(MapSymbols.DateVar).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(8, 7, this, uenv_g937, globals))).forceAllSolutions();
            // The result is AssignFn applied to two items: the same member-access expression that
            // ComputeMaxDate returns, and LiteralFn applied to the DateTypeFn result together with
            // the rebound DateVar.
            return uenv_g937.lookupVariable(MapSymbols.AssignFn).apply(uenv_g937.lookupVariable(MapSymbols.MemberAccessFn).apply(uenv_g937.lookupVariable(MapSymbols.TranslateFn).apply(uenv_g937.lookupVariable(MapSymbols.ControlVar).crossCons(Compound.nil), null, globals).crossCons(uenv_g937.lookupVariable(MapSymbols.IdentifierFn).apply(ControlPatternMap.PatternCompound11023 != null ? ControlPatternMap.PatternCompound11023 : (ControlPatternMap.PatternCompound11023 = new Compound(ControlPatternMap.MaxDateName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(uenv_g937.lookupVariable(MapSymbols.LiteralFn).apply(uenv_g937.lookupVariable(MapSymbols.DateTypeFn).apply(Compound.nil, null, globals).crossCons(uenv_g937.lookupVariable(MapSymbols.DateVar).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        public Flowable MatchAlternatePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor does not match, so only
            // AlternateFunctor expressions have their operand list passed on.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, MapSymbols.AlternateFunctor)) != null))
            {
                return EvaluateOperands((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The operand list must be non-empty. The first operand must match the pair shape, and
        /// then the rest of the list is checked once for each frame that match produces.
        /// </summary>
        public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)exp != (object)Compound.nil))
            {
                Flowable operands = MatchOperandPair(exp.car, cframe, env, globals);
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // The state array order (remaining operands, environment, globals) is the one call
                // reads for label 0; both must change together.
                return operands.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one operand must remain. For example, a list of two remaining operands fails
            // here and the alternate form does not match.
            if ((((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)))
            {
                // The single leftover operand becomes DateVar, the value ApplyMaxDateRule later
                // evaluates and limits.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.DateVar, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, MapSymbols.PairFunctor)) != null))
            {
                return BindOperandPair((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required: the first is bound to ControlVar and the second
            // to ValueVar.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.ControlVar, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.ValueVar, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLeftPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // It checks the same PairFunctor shape as MatchOperandPair, but here it is applied
            // directly to the first argument and not inside an alternate form.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, MapSymbols.PairFunctor)) != null))
            {
                return BindLeftPattern((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable BindLeftPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The bindings match BindOperandPair, so ComputeMaxDate's read branch sees ControlVar
            // the same way the assignment branch does.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.ControlVar, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.ValueVar, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    {
                        // arg is the frame produced by MatchOperandPair, which the flatmap in
                        // EvaluateOperands passes in; state supplies the operands left after the
                        // pair.
                        result = BindSingleValue(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    }
                    break;
            }
            return result;
        }
        
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 7:
                    {
                        // This branch runs when the label-8 branch is not taken. The TypeCheckFn
                        // result on DateVar is routed again, now between labels 6 and 5.
                        result = env.lookupVariable(MapSymbols.TypeCheckFn).apply(env.lookupVariable(MapSymbols.DateVar).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(6, 5, this, env, globals));
                    }
                    break;
                case 8:
                    {
                        // The date is unwrapped as an integer and passed to LimitDate with
                        // MaxDateText and a false flag; the returned string is wrapped back into
                        // an s-expression.
                        result = ImportUtils.wrapString(Utils.LimitDate(ImportUtils.unWrapAsInt(env.lookupVariable(MapSymbols.DateVar)), ImportUtils.unWrapAsString(ControlPatternMap.MaxDateText), ImportUtils.unWrapAsBoolean(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                    }
                    break;
                case 5:
                    {
                        // The test value is the constant TRUE, which makes this the final fallback
                        // of the chain, routing between labels 4 and 3.
                        result = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4, 3, this, env, globals));
                    }
                    break;
                case 6:
                    {
                        // This is the same limiting step as label 8, but the date is unwrapped as
                        // a string.
                        result = ImportUtils.wrapString(Utils.LimitDate(ImportUtils.unWrapAsString(env.lookupVariable(MapSymbols.DateVar)), ImportUtils.unWrapAsString(ControlPatternMap.MaxDateText), ImportUtils.unWrapAsBoolean(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                    }
                    break;
                case 3:
                    {
                        // This FALSE result belongs to the branch paired with the constant TRUE
                        // test above.
                        result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    break;
                case 4:
                    {
                        // The fallback returns DateVar unchanged, so the value that passed neither
                        // test is kept as it was.
                        result = env.lookupVariable(MapSymbols.DateVar);
                    }
                    break;
            }
            return result;
        }
    }
}
