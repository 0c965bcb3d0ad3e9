#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq {
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
[System.Serializable()]
public class QueryClosure2 : ClosureAtom
{
    public Flowable EvaluateHeadOperand(Compound exp, Environment env, Globals globals)
    {
        Frame thisframe = PairFrame.nil;
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateOperandRest(exp.car, thisframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateOperandRest(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
        {
            return EvaluateOperandsFrom(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateOperandsFrom(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        return EvaluateOperandsLoop(exp, exp, cframe, env, globals);
    }
    public Flowable EvaluateOperandsLoop(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        Flowable join = null;
        Frame old = cframe;
        SegmentAtom itempta = new SegmentAtom(iseg, exp);
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166353, itempta))));
        while ((object)exp != (object)Compound.nil)
        {
            if ((object)(join = EvaluateOperandItem(exp.car, old, env, globals)) != (object)KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (join.isSingletonStream())
                {
                    old = ((Frame) (join.getHead()));
                }
                else
                {
                    return join.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
                }
            }
            else
            {
                return FinishOperandList(exp, cframe, env, globals);
            }
            itempta.setEnd(exp);
        }
        return FinishOperandList(exp, cframe, env, globals);
    }
    public Flowable EvaluateOperandItem(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        return EvaluateThirdRest(exp, cframe, env, globals);
    }
    public Flowable FinishOperandList(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166403, exp.car))));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateTailItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateSecondHead(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateSecondRest(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateSecondRest(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
        {
            return BindSecondHeadAndRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindSecondHeadAndRest(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166425, exp.car))));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return BindSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166426, new SegmentAtom(exp, Compound.nil)))));
        return cframe;
    }
    public Flowable EvaluateTailItem(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
        {
            return ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, 
            Globals globals)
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
    public Flowable EvaluateThirdRest(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
        {
            return ReturnFrameIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals
             globals)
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
    public Flowable BuildJoinPipeline(Environment env, Globals globals)
    {
        return ((Flowable) env.lookupVariable(RuleSymbols.z1166345)).apply(((Flowable) env.lookupVariable(RuleSymbols.m166352)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166353)).crossAppend(((Flowable) env.lookupVariable(RuleSymbols.m166354)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166355)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166403)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Flowable) env.lookupVariable(RuleSymbols.m166424)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166425)).crossCons(((Flowable) env.lookupVariable(RuleSymbols.m166426)).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
    }
    public Flowable EvaluateFirstAlternate(Compound exp, Environment env, Globals globals)
    {
        Frame thisframe = PairFrame.nil;
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateAlternateOperand(exp.car, thisframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateAlternateOperand(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
        {
            return EvaluateAlternateRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateAlternateRest(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        return EvaluateAlternateLoop(exp, exp, cframe, env, globals);
    }
    public Flowable EvaluateAlternateLoop(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        Flowable join = null;
        Frame old = cframe;
        SegmentAtom itempta = new SegmentAtom(iseg, exp);
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166353, itempta))));
        while ((object)exp != (object)Compound.nil)
        {
            if ((object)(join = EvaluateAlternateItem(exp.car, old, env, globals)) != (object)KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (join.isSingletonStream())
                {
                    old = ((Frame) (join.getHead()));
                }
                else
                {
                    return join.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
                }
            }
            else
            {
                return FlatMapAlternateRest(exp, cframe, env, globals);
            }
            itempta.setEnd(exp);
        }
        return FlatMapAlternateRest(exp, cframe, env, globals);
    }
    public Flowable EvaluateAlternateItem(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        return EvaluateAlternateThird(exp, cframe, env, globals);
    }
    public Flowable FlatMapAlternateRest(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateAlternateTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindAlternateSegment(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        return BindAlternateSegmentWith(exp, exp, cframe, env, globals);
    }
    public Flowable BindAlternateSegmentWith(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new SegmentAtom(exp, Compound.nil)))));
        return cframe;
    }
    public Flowable EvaluateAlternateTail(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return EvaluateAlternateHead(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateAlternateHead(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateAlternateSecond(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateAlternateSecond(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return BindAlternateSecond(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindAlternateSecond(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166403, exp.car))));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateAlternateThird(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
        {
            return ReturnFrameIfEmptyAlternate(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfEmptyAlternate(Compound exp, Frame cframe, Environment env, 
            Globals globals)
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
    public Flowable BuildAlternatePipeline(Environment env, Globals globals)
    {
        return ((Flowable) env.lookupVariable(RuleSymbols.z1166345)).apply(((Flowable) env.lookupVariable(RuleSymbols.m166352)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166353)).crossAppend(((Flowable) env.lookupVariable(RuleSymbols.z1166403)).crossCons(((Flowable) env.lookupVariable(RuleSymbols.z1166301)).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
    }
    public Flowable EvaluateGuardHead(Compound exp, Environment env, Globals globals)
    {
        Frame thisframe = PairFrame.nil;
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateGuardOperand(exp.car, thisframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardOperand(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
        {
            return EvaluateGuardRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardRest(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        return EvaluateGuardLoop(exp, exp, cframe, env, globals);
    }
    public Flowable EvaluateGuardLoop(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        Flowable join = null;
        Frame old = cframe;
        SegmentAtom itempta = new SegmentAtom(iseg, exp);
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166353, itempta))));
        while ((object)exp != (object)Compound.nil)
        {
            if ((object)(join = EvaluateGuardItem(exp.car, old, env, globals)) != (object)KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (join.isSingletonStream())
                {
                    old = ((Frame) (join.getHead()));
                }
                else
                {
                    return join.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                }
            }
            else
            {
                return FlatMapGuardRest(exp, cframe, env, globals);
            }
            itempta.setEnd(exp);
        }
        return FlatMapGuardRest(exp, cframe, env, globals);
    }
    public Flowable EvaluateGuardItem(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        return EvaluateGuardFourth(exp, cframe, env, globals);
    }
    public Flowable FlatMapGuardRest(Compound exp, Frame cframe, Environment env, Globals
             globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateGuardTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindGuardSegment(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        return BindGuardSegmentWith(exp, exp, cframe, env, globals);
    }
    public Flowable BindGuardSegmentWith(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new SegmentAtom(exp, Compound.nil)))));
        return cframe;
    }
    public Flowable EvaluateGuardTail(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166356)) != null)
        {
            return FlatMapGuardTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable FlatMapGuardTail(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateGuardThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardSecond(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateGuardSecondOperand(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardSecondOperand(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return BindGuardSecondValue(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindGuardSecondValue(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166358, exp.car))));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardThird(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return BindGuardThirdValue(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindGuardThirdValue(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166357, exp.car))));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateGuardFourth(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
        {
            return ReturnFrameIfEmptyGuard(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfEmptyGuard(Compound exp, Frame cframe, Environment env, 
            Globals globals)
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
    public Flowable BuildGuardPipeline(Environment env, Globals globals)
    {
        return ((Flowable) env.lookupVariable(RuleSymbols.z1166345)).apply(((Flowable) env.lookupVariable(RuleSymbols.m166352)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166353)).crossAppend(((Flowable) env.lookupVariable(RuleSymbols.m166354)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166355)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166375)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166357)).crossCons(((Flowable) env.lookupVariable(RuleSymbols.m166358)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Flowable) env.lookupVariable(RuleSymbols.z1166301)).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
    }
    public Flowable EvaluateChainHead(Compound exp, Environment env, Globals globals)
    {
        Frame thisframe = PairFrame.nil;
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateChainOperand(exp.car, thisframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainOperand(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166352)) != null)
        {
            return EvaluateChainRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainRest(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        return EvaluateChainLoop(exp, exp, cframe, env, globals);
    }
    public Flowable EvaluateChainLoop(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        Flowable join = null;
        Frame old = cframe;
        SegmentAtom itempta = new SegmentAtom(iseg, exp);
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166353, itempta))));
        while ((object)exp != (object)Compound.nil)
        {
            if ((object)(join = EvaluateChainItem(exp.car, old, env, globals)) != (object)KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (join.isSingletonStream())
                {
                    old = ((Frame) (join.getHead()));
                }
                else
                {
                    return join.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                }
            }
            else
            {
                return FlatMapChainRest(exp, cframe, env, globals);
            }
            itempta.setEnd(exp);
        }
        return FlatMapChainRest(exp, cframe, env, globals);
    }
    public Flowable EvaluateChainItem(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        return EvaluateChainFourth(exp, cframe, env, globals);
    }
    public Flowable FlatMapChainRest(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateChainTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindChainSegment(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        return BindChainSegmentWith(exp, exp, cframe, env, globals);
    }
    public Flowable BindChainSegmentWith(Compound exp, Compound iseg, Frame cframe, 
            Environment env, Globals globals)
    {
        cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new SegmentAtom(exp, Compound.nil)))));
        return cframe;
    }
    public Flowable EvaluateChainTail(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166375)) != null)
        {
            return FlatMapChainTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable FlatMapChainTail(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if ((object)exp != (object)Compound.nil)
        {
            return EvaluateChainThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainSecond(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            return EvaluateChainSecondOperand(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainSecondOperand(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return BindChainSecondValue(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindChainSecondValue(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166358, exp.car))));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainThird(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166354)) != null)
        {
            return BindChainThirdValue(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindChainThirdValue(Compound exp, Frame cframe, Environment env, 
            Globals globals)
    {
        if (((object)exp != (object)Compound.nil)
                    && ((object)exp.cdr == (object)Compound.nil))
        {
            cframe = ((Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166357, exp.car))));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateChainFourth(Sexp exp, Frame cframe, Environment env, Globals 
            globals)
    {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166366)) != null)
        {
            return ReturnFrameIfEmptyChain(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfEmptyChain(Compound exp, Frame cframe, Environment env, Globals
             globals)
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
    public Flowable BuildChainPipeline(Environment env, Globals globals)
    {
        return ((Flowable) env.lookupVariable(RuleSymbols.z1166345)).apply(((Flowable) env.lookupVariable(RuleSymbols.m166352)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166353)).crossAppend(((Flowable) env.lookupVariable(RuleSymbols.m166354)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166355)).apply(((Flowable) env.lookupVariable(RuleSymbols.m166356)).apply(((Flowable) env.lookupVariable(RuleSymbols.z1166357)).crossCons(((Flowable) env.lookupVariable(RuleSymbols.m166358)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Flowable) env.lookupVariable(RuleSymbols.z1166301)).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
    }
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable ret = null;
        switch (label)
        {
            case 13:
            {
                InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                ret = BuildJoinPipeline(InternalFunction.addjoinresult, ((Globals) state[0]));
                break;
            }
            case 12:
            {
                ret = EvaluateOperandsLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) (arg)), ((Environment) state[2]), ((Globals) state[3]));
                break;
            }
            case 11:
            {
                ret = EvaluateSecondHead(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            case 10:
            {
                InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                ret = BuildAlternatePipeline(InternalFunction.addjoinresult, ((Globals) state[0]));
                break;
            }
            case 9:
            {
                ret = EvaluateAlternateLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) (arg)), ((Environment) state[2]), ((Globals) state[3]));
                break;
            }
            case 8:
            {
                ret = BindAlternateSegment(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            case 7:
            {
                InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                ret = BuildGuardPipeline(InternalFunction.addjoinresult, ((Globals) state[0]));
                break;
            }
            case 6:
            {
                ret = EvaluateGuardLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) (arg)), ((Environment) state[2]), ((Globals) state[3]));
                break;
            }
            case 5:
            {
                ret = BindGuardSegment(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            case 4:
            {
                ret = EvaluateGuardSecond(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            case 3:
            {
                InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                ret = BuildChainPipeline(InternalFunction.addjoinresult, ((Globals) state[0]));
                break;
            }
            case 2:
            {
                ret = EvaluateChainLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) (arg)), ((Environment) state[2]), ((Globals) state[3]));
                break;
            }
            case 1:
            {
                ret = BindChainSegment(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            case 0:
            {
                ret = EvaluateChainSecond(((Compound) state[0]), ((Frame) (arg)), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
        }
        return ret;
    }
    public int closureid = 0;
    public QueryClosure2(int cid, Environment env, Globals globals) : 
            base(env)
    {
        closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable res = null;
        Flowable ret = null;
        switch (closureid)
        {
            case 3:
            {
                ret = EvaluateHeadOperand(args, env, globals);
                if ((object)ret != (object)KStream.theEmptyStream)
                {
                    if ((object)exp != (object)RuleSymbols.m166314)
                    {
                        res = BuildJoinPipeline(env.adjoin(((Frame) (ret.getHead()))), globals);
                    }
                    else
                    {
                        res = ret.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
                    }
                }
                break;
            }
            case 2:
            {
                ret = EvaluateFirstAlternate(args, env, globals);
                if ((object)ret != (object)KStream.theEmptyStream)
                {
                    if ((object)exp != (object)RuleSymbols.m166314)
                    {
                        res = BuildAlternatePipeline(env.adjoin(((Frame) (ret.getHead()))), globals);
                    }
                    else
                    {
                        res = ret.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
                    }
                }
                break;
            }
            case 1:
            {
                ret = EvaluateGuardHead(args, env, globals);
                if ((object)ret != (object)KStream.theEmptyStream)
                {
                    if ((object)exp != (object)RuleSymbols.m166314)
                    {
                        res = BuildGuardPipeline(env.adjoin(((Frame) (ret.getHead()))), globals);
                    }
                    else
                    {
                        res = ret.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                    }
                }
                break;
            }
            case 0:
            {
                ret = EvaluateChainHead(args, env, globals);
                if ((object)ret != (object)KStream.theEmptyStream)
                {
                    if ((object)exp != (object)RuleSymbols.m166314)
                    {
                        res = BuildChainPipeline(env.adjoin(((Frame) (ret.getHead()))), globals);
                    }
                    else
                    {
                        res = ret.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                }
                break;
            }
        }
        if ((object)ret == (object)KStream.theEmptyStream)
        {
            if ((object)exp == (object)RuleSymbols.m166314)
            {
                res = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                res = exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return res;
    }
    public override ClosureAtom getcopy(Environment env)
    {
        return new QueryClosure2(closureid, env, null);
    }
}
}
#pragma warning restore 109
