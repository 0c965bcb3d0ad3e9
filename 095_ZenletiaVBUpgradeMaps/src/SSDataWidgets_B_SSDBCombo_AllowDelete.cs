/*
 * Rewrites a call with exactly one argument into a curried call built from names in the closure's
 * captured environment. The argument is bound to E in a new frame, and that frame is layered onto
 * the environment before any lookup, so E resolves to the argument. Any other argument count makes
 * apply throw.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_AllowDelete : ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_AllowDelete(Environment env) : 
                base(env)
        {
            return ;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _args2cenv;
            Flowable arg2c;
            _args2cenv = null;
            // _args2cenv is still null at this point, but MakeArgumentFrame never reads its env
            // parameter.
            arg2c = MakeArgumentFrame(args, _args2cenv, globals);
            // The empty stream signals that the argument list was not exactly one element long.
            if (arg2c == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // The frame is adjoined to the captured env, so E resolves to the argument and all
            // other symbols still resolve through the closure's environment.
            _args2cenv = env.adjoin((Frame)arg2c.getHead());
            // StandardFieldOptions is applied to a one-element list holding the result of Segment
            // on the cached SegmentArgs, and the value that returns is then applied to a
            // one-element list holding E. SegmentArgs is built on first use and reused afterwards.
            return _args2cenv.lookupVariable(SymbolAtoms.StandardFieldOptions).apply(_args2cenv.lookupVariable(SymbolAtoms.Segment).apply(((CompoundCache.SegmentArgs != null)) ? CompoundCache.SegmentArgs : ((CompoundCache.SegmentArgs = new Compound(CompoundCache.SegmentAtom, Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(_args2cenv.lookupVariable(SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For args (a) this binds E to a. For nil, or for (a b), it returns the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EAtom, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
