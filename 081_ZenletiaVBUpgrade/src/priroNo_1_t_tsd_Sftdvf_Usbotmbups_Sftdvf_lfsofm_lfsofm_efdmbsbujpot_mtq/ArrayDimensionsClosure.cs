/*
 * Defines a closure whose apply runs Body only when it receives an empty argument list and its
 * closureid is 0. Body looks up ArrayArrow in the closure's environment and applies it to a list
 * built from ADim. ADim is the dimension segment that the array constructors' matchers bind. When
 * non-empty arguments are given, the result depends on exp: the empty stream for CallXOperator,
 * exp itself for any other symbol, and an exception for anything else.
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
    public class ArrayDimensionsClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses which case apply runs. Only 0 has a case, so any other value leaves retval null
        /// and apply returns null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable Body(Environment env, Globals globals)
        {
            // crossAppend with Compound.nil turns the ADim value into the argument list. The call
            // passes null as exp to whatever ArrayArrow is bound to.
            return env.lookupVariable(ParserSymbols.ArrayArrow).apply(env.lookupVariable(ParserSymbols.ADim).crossAppend(Compound.nil), null, globals);
        }
        
        public ArrayDimensionsClosure(int cid, Environment env, Globals globals) : 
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
                        // The head of PairFrame.nil is cast to a frame and adjoined to the
                        // captured env. Body therefore resolves ArrayArrow and ADim through that
                        // environment, since this closure takes no parameters.
                        retval = Body(env.adjoin(((Frame)(aframe.getHead()))), globals);
                    }
                    else
                    {
                        aframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // This branch runs when case 0 saw non-nil args. A CallXOperator call yields no
            // results, a bare symbol is returned as is, and any other exp is rejected.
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
            // The constructor never reads globals, so passing null is harmless. The copy keeps
            // closureid but captures the given env instead of the old one.
            return new ArrayDimensionsClosure(this.closureid, env, null);
        }
    }
}
