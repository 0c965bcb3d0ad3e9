/*
 * Holds a closure whose apply runs one of three fixed computations, chosen by closureid, in the
 * captured environment extended with an empty frame. Id 2 applies the AndArrow value to the
 * Parametros list. Id 1 builds a list of an open paren, a UseSeparator result over the AndOperator
 * token and the Parametros list, and a close paren, then applies Concat to it. Id 0 applies the
 * Boolean value to an empty list. When apply receives arguments, none of these runs and the result
 * comes from exp instead.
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
    public class ReplayClosureAtom : ClosureAtom
    {
        
        /// <summary>
        /// Selects the computation in apply: 0, 1 or 2. Any other value leaves both locals null, so
        /// apply returns null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable ReplayAppend(Environment env, Globals globals)
        {
            // The Parametros value, appended onto Compound.nil, forms the argument list. apply is
            // given a null expression.
            return env.lookupVariable(ParserSymbols.AndArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }
        
        public Flowable ReplayConsMapped(Environment env, Globals globals)
        {
            // The list is assembled with crossCons from the innermost call outward, so
            // UseSeparator is applied first and its result sits between the two paren tokens
            // passed to Concat.
            return env.lookupVariable(ParserSymbols.Concat).apply(OperatorTokens.OpenParen.crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(OperatorTokens.AndOperator.crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)), null, globals).crossCons(OperatorTokens.CloseParen.crossCons(Compound.nil))), null, globals);
        }
        
        public Flowable ReplayEmpty(Environment env, Globals globals)
        {
            // Boolean is called with no arguments.
            return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil, null, globals);
        }
        
        public ReplayClosureAtom(int cid, Environment env, Globals globals) : 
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
                    // Only an empty argument list runs the computation. The head of the empty
                    // frame is adjoined to the captured env before the call.
                    if ((args == Compound.nil))
                    {
                        _macro = PairFrame.nil;
                        _result = ReplayAppend(env.adjoin((Frame)_macro.getHead()), globals);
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
                        _result = ReplayConsMapped(env.adjoin((Frame)_macro.getHead()), globals);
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
                        _result = ReplayEmpty(env.adjoin((Frame)_macro.getHead()), globals);
                    }
                    else
                    {
                        _macro = KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback for a non-empty argument list: CallXOperator yields the empty stream, any
            // other symbol is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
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
            // The copy keeps closureid but uses the given environment. Null globals is passed
            // because the constructor does not read it.
            return new ReplayClosureAtom(this.closureid, env, null);
        }
    }
}
