/*
 * Defines a closure with the same behaviour as ArrayOfTypeClosure. For closureid 0 and an empty
 * argument list, Body calls the value bound to ArrayArrow with arguments built from ADim and
 * AType. Any other argument list is treated as a mismatch: the empty stream for CallXOperator, the
 * symbol itself for symbol exps, and OutOfTheLanguageException for the rest.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    [System.Serializable()]
    public class TypedArrayClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the apply case. Only 0 exists, and any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable Body(Environment env, Globals globals)
        {
            // crossCons puts AType into a one-element list and crossAppend combines it with ADim.
            // exp is passed as null to the ArrayArrow value.
            return env.lookupVariable(ParserSymbols.ArrayArrow).apply(env.lookupVariable(ParserSymbols.ADim).crossAppend(env.lookupVariable(ParserSymbols.AType).crossCons(Compound.nil)), null, globals);
        }
        
        public TypedArrayClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable aframe = null;
            switch (closureid)
            {
                case 0:
                    if (args == Compound.nil)
                    {
                        aframe = PairFrame.nil;
                        // The closure has no parameters, so the head of PairFrame.nil is adjoined
                        // and Body looks everything up through the captured env.
                        retval = Body(env.adjoin(((Frame)(aframe.getHead()))), globals);
                    }
                    else
                    {
                        aframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // Applies only to the mismatch set by non-nil args. The branches return nothing for
            // CallXOperator, echo a symbol, or throw for any other exp.
            if (aframe == KStream.theEmptyStream)
            {
                if (exp == ParserSymbols.CallXOperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            // globals is unused by the constructor. The copy keeps closureid and captures the new
            // env.
            return new TypedArrayClosure(this.closureid, env, null);
        }
    }
}
