using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
    [System.Serializable()]
    public class QueryClosure : ClosureAtom
    {
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
        
            // Exactly one argument is accepted. Nil or two or more arguments give the empty
            // stream, which apply treats as no match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                returnValue = returnValue.addBinding(new Binding(RuleSymbols.BlockSymbol, (Flowable) exp.car));
                return returnValue;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable LookupArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.BlockSymbol);
        }
    
        public Flowable SolveFirst(Compound exp, Environment env, Globals globals)
        {
            PairFrame returnValue = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return SolveExpression(exp.car, returnValue, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
    
        }
    
        public Flowable SolveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable wfeResult = null;
            wfeResult = CheckExpression(exp, cframe, env, globals);
    
            return wfeResult.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
        }
    
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The whole matched expression is kept under OriginalStructureSymbol next to the
            // functor and rest bindings.
            cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, (Flowable) exp));
            return cframe;
        }
    
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression returns null when the expression does not pass, and that turns
            // into a failed match. A non-null result is treated as a compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindHeadAndRest((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head goes to FunctorSymbol and the tail becomes the rest. An empty compound has
            // no head, so the match fails.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
    
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The rest is bound as a segment that runs from the tail to nil, so it takes all
            // remaining arguments, including none.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
    
        public Flowable DefineRules(Environment env, Globals globals)
        {
            // NewRestSymbol must be defined before the second statement reads it. Each element of
            // the rest segment is passed through a closure with id 2, which evaluates it
            // depth-first. forceAllSolutions runs the stream fully before the next lookup.
            env.defineVariable(RuleSymbols.NewRestSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // The functor is evaluated with the optimized environment, and the result is then
            // applied to the mapped rest. For a head f with rest (a b), this gives f applied to
            // the mapped a and b.
            env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResultSymbol);
        }
    
        public Flowable BindSingleName(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
        
            // Like BindFirstArgument, this accepts a single argument only and binds it to XSymbol.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                returnValue = returnValue.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) exp.car));
                return returnValue;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable ApplyPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
    
        public Flowable BindName(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                returnValue = returnValue.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) exp.car));
                return returnValue;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable DefineResult(Environment env, Globals globals)
        {
            // The single bound argument is evaluated in the optimized environment, and that value
            // is the result.
            env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResultSymbol);
        }
    
        public int closureid = 0;
        public QueryClosure(int cid, Environment env, Globals globals)
            :
            base(env)
        {
            closureid = cid;
        }
    
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retVal = null;
    
            // Label 0 comes from the flatmap in SolveExpression and label 1 from apply under
            // closure id 1. The state arrays are packed differently, so a new label needs both its
            // caller and this switch changed together.
            switch (label)
            {
            case 1:
                // The adjoined environment is stored in a shared static field on InternalFunction
                // before use, so later code that reads that field sees this frame.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retVal = DefineRules(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 0:
                retVal = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            }
    
            return retVal;
        }
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
        
            Flowable valOrFailure = null;
        
            // The closure id picks the rule body. Id 2 is created by DefineRules to map over the
            // rest segment, and getcopy keeps the id, so copies run the same body.
            switch (closureid)
            {
    
            case 2 :
                valOrFailure = BindSingleName(args, env, globals);
                if (valOrFailure != KStream.theEmptyStream)
                {
                    result = ApplyPattern(env.adjoin((Frame) valOrFailure.getHead()), globals);
                }
                break;
            case 3 :
                valOrFailure = BindFirstArgument(args, env, globals);
                if (valOrFailure != KStream.theEmptyStream)
                {
                    result = LookupArgument(env.adjoin((Frame) valOrFailure.getHead()), globals);
                }
                break;
            case 1 :
                valOrFailure = SolveFirst(args, env, globals);
                if (valOrFailure != KStream.theEmptyStream)
                {
                    // Under CallXOperatorSymbol every solution frame is expanded through call
                    // label 1, so the result is a stream. Otherwise only the first frame is used
                    // and the rules run once.
                    if (exp != RuleSymbols.CallXOperatorSymbol)
                    {
                        result = DefineRules(env.adjoin((Frame) valOrFailure.getHead()), globals);
                    }
                    else
                    {
                        result = valOrFailure.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
                    }
                }
                break;
            case 0 :
                valOrFailure = BindName(args, env, globals);
                if (valOrFailure != KStream.theEmptyStream)
                {
                    result = DefineResult(env.adjoin((Frame) valOrFailure.getHead()), globals);
                }
                break;
            }
        
            // An empty result means the arguments did not match. A CallXOperatorSymbol caller gets
            // the empty stream back as a failed solution, a plain symbol is returned unchanged,
            // and any other expression cannot be handled by these rules and raises
            // OutOfTheLanguageException.
            if (valOrFailure == KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperatorSymbol)
                {
                    return KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    return exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
    
        public override ClosureAtom getcopy(Environment env)
        {
            // Globals is passed as null because the constructor does not keep it. Only the closure
            // id and the new environment matter.
            return new QueryClosure(closureid, env, null);
        }
    }
}
