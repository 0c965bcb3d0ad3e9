/*
 * Holds a closure that, with no arguments, runs one of three computations in the captured
 * environment extended with an empty frame, selected by closureid. Id 2 applies the OrArrow value
 * to the Parametros list. Id 1 applies Concat to a list of an open paren, a UseSeparator result
 * over the OrOperator token and the Parametros list, and a close paren. Id 0 applies the Boolean
 * value to an empty list. When it is given arguments, it skips these and the outcome depends on
 * exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{

    using System;
    using System.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    [Serializable()]
    public class SegmentClosureAtom : ClosureAtom
    {
        
        /// <summary>
        /// Picks the computation in apply. A value other than 0, 1 or 2 makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable AppendSegments(Environment env, Globals globals)
        {
            // The Parametros value appended onto Compound.nil becomes the argument list for
            // OrArrow.
            return env.lookupVariable(ParserSymbols.OrArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }
        
        public Flowable ConsMapped(Environment env, Globals globals)
        {
            // UseSeparator runs first, on OrOperator consed before the Parametros list. Its result
            // is then wrapped between the paren tokens and passed to Concat.
            return env.lookupVariable(ParserSymbols.Concat).apply(OperatorTokens.OpenParen.crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(OperatorTokens.OrOperator.crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)), null, globals).crossCons(OperatorTokens.CloseParen.crossCons(Compound.nil))), null, globals);
        }
        
        public Flowable EmptyResult(Environment env, Globals globals)
        {
            // Boolean is applied to an empty argument list.
            return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil, null, globals);
        }
        
        public SegmentClosureAtom(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _result = null;
            Flowable _macro = null;
            switch (closureid)
            {
                case 2:
                    // The computation runs only for an empty argument list, in env adjoined with
                    // the empty frame's head.
                    if ((args == Compound.nil))
                    {
                        _macro = PairFrame.nil;
                        _result = AppendSegments(env.adjoin((Frame)_macro.getHead()), globals);
                    }
                    else
                    {
                        _macro = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Compound.nil))
                    {
                        _macro = PairFrame.nil;
                        _result = ConsMapped(env.adjoin((Frame)_macro.getHead()), globals);
                    }
                    else
                    {
                        _macro = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        _macro = PairFrame.nil;
                        _result = EmptyResult(env.adjoin((Frame)_macro.getHead()), globals);
                    }
                    else
                    {
                        _macro = KStream.theEmptyStream;
                    }
                    break;
            }
            // With arguments present, CallXOperator gives the empty stream, another symbol is
            // returned as is, and any other exp throws OutOfTheLanguageException.
            if ((_macro == KStream.theEmptyStream))
            {
                if ((exp == ParserSymbols.CallXOperator))
                {
                    _result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        _result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return _result;
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the same closureid and binds to env. Globals is passed as null
            // because the constructor ignores it.
            return new SegmentClosureAtom(this.closureid, env, null);
        }
    }
}
