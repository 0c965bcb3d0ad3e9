/*
 * Maps a call with exactly one argument onto a new call built from functions in the closure
 * environment. apply binds the single argument as xxxx.m968. It evaluates z1969 applied to the
 * result of m736 on the literal xxxxx.z12091, then applies that value to a list containing the
 * bound argument.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class MSFlexGridLib_MSFlexGrid_FillStyle : ClosureAtom
    {
    
           public MSFlexGridLib_MSFlexGrid_FillStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  : base(env)
            {
            }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        { 
            Environment tenv=null;
            // tenv is still null at this point, and match_FillStyle ignores its environment
            // parameter.
            Flowable mf = match_FillStyle(args,tenv,globals);
            // A wrong argument count throws, so there is no empty-result path.
            if( mf == KStream.theEmptyStream) throw new Exception("Map out the language");
            // The bindings extend the closure's env, not the null tenv.
            tenv = env.adjoin(mf.getHead());


            return tenv.lookupVariable(xxxx.z1969).apply(tenv.lookupVariable(xxxx.m736).apply(new Compound(xxxxx.z12091,Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).apply(tenv.lookupVariable(xxxx.m968).crossCons(Compound.nil),null,globals);
        }

        public Flowable match_FillStyle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe= PairFrame.nil;
            // Exactly one element is accepted. (x) binds m968 to x, while () and (x y) fail.
            if(exp != Compound.nil && ((exp.cdr)== Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m968, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
