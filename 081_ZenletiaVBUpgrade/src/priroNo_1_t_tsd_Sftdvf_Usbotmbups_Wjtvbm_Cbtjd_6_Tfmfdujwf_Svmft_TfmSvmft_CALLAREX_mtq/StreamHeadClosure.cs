/*
 * Implements a one-argument rule step over the evaluator's streams. For a single-element argument
 * list it binds ExpressionSymbol to that element in a fresh frame, extends the closure's
 * environment with that frame, and applies the value of RecordCountRuleSymbol to a list holding
 * the bound expression. For any other argument shape, apply falls back on its exp argument: the
 * CallX operator symbol yields the empty stream, any other symbol is returned as the result, and
 * any non-symbol raises OutOfTheLanguageException. closureid selects the behavior, and getcopy
 * rebuilds the closure for another environment with the same id.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq
{
    using System;
    
    
    [Serializable()]
    public class StreamHeadClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reduces to: exp is not nil and exp.cdr is nil, meaning the list
            // has exactly one element. For (x), a frame binding ExpressionSymbol to x is returned;
            // for () or (a b), the empty stream is returned.
            if ((!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExpressionSymbol, exp.car));
                // The frame itself is returned as the Flowable, and apply reads it back through
                // getHead, casting the result to Frame.
                return newframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTailStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ExpressionSymbol is read from the environment passed in, so this only works after
            // BindHeadFrame's frame has been adjoined to it. For the argument (x), the rule is
            // applied to the one-element list (x) with a null exp.
            return env.lookupVariable(RuleSymbols.RecordCountRuleSymbol).apply(env.lookupVariable(RuleSymbols.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public int closureid = 0;
        
        public StreamHeadClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lframe = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Only closureid 0 runs the binding path. For any other id, lframe stays null, and
            // null is not the empty stream, so the fallback below is skipped and the default
            // result, null, is returned.
            int __state = this.closureid;
            bool __doingSelect = __state == 0;
            if (__doingSelect)
            {
                lframe = BindHeadFrame(args, this.env, globals);
                __doingSelect = !ReferenceEquals(lframe, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (__doingSelect)
                {
                    result = this.ResolveTailStream(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lframe.getHead()))), globals);
                }
            }
            // Reached when the argument list was not a single element. exp is compared by
            // reference, so only the exact CallXOperatorSymbol instance selects the empty stream.
            if (ReferenceEquals(lframe, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                __doingSelect = !ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol);
                if (!__doingSelect)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    __doingSelect = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (__doingSelect)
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
        
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // globals is passed as null because the constructor does not use it; only closureid
            // and the new env carry over to the copy.
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq.StreamHeadClosure(this.closureid, env, null);
        }
    }
}
