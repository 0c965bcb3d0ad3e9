/*
 * Defines the method closure that ArrayOfTypeConstructor.execbody installs under ResTo. Applied to
 * an empty argument list with closureid 0, it runs Body in its captured environment. Body hands
 * ArrayArrow an argument list built from the ADim segment and the AType expression, both bound by
 * ArrayOfTypeConstructor's matcher. Any non-empty argument list counts as a mismatch, handled the
 * same way as in the other closures.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class ArrayOfTypeClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the apply case. Only 0 is handled; other values return null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable Body(Environment env, Globals globals)
        {
            // AType is wrapped in a one-element list by crossCons onto nil, then combined with
            // ADim by crossAppend, and the result is passed to ArrayArrow with a null exp.
            return env.lookupVariable(ParserSymbols.ArrayArrow).apply(env.lookupVariable(ParserSymbols.ADim).crossAppend(env.lookupVariable(ParserSymbols.AType).crossCons(Compound.nil)), null, globals);
        }
        
        public ArrayOfTypeClosure(int cid, Environment env, Globals globals) : 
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
                        // No parameters are bound, so the adjoined frame is the head of
                        // PairFrame.nil and Body reads ADim and AType from the captured
                        // environment.
                        retval = Body(env.adjoin(((Frame)(aframe.getHead()))), globals);
                    }
                    else
                    {
                        aframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // Mismatch handling: CallXOperator gets the empty stream, a symbol exp is echoed back,
            // and any other exp throws OutOfTheLanguageException.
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
            // globals is unused by the constructor. Only closureid carries over and the new
            // closure captures env.
            return new ArrayOfTypeClosure(this.closureid, env, null);
        }
    }
}
