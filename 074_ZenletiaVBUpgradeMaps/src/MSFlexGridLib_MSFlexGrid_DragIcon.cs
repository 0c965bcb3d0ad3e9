/*
 * Maps a call with exactly one argument onto a new call built from functions in the closure
 * environment. apply matches the argument list and binds its single element as xxxx.m968. It then
 * applies m1308 to the result of m736 on the literal xxxxx.m2086, and applies the value that comes
 * back to a list holding the bound argument.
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
    public class MSFlexGridLib_MSFlexGrid_DragIcon : ClosureAtom
    {
    
           public MSFlexGridLib_MSFlexGrid_DragIcon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  : base(env)
            {
            }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        { 
            Environment tenv=null;
            // tenv is still null here, and match_DragIcon never reads its environment parameter.
            Flowable mf = match_DragIcon(args,tenv,globals);
            // Any argument count other than one throws instead of yielding an empty result.
            if( mf == KStream.theEmptyStream) throw new Exception("Map out the language");
            // The frame's bindings are layered over the closure's env.
            tenv = env.adjoin(mf.getHead());


            return tenv.lookupVariable(xxxx.m1308).apply(tenv.lookupVariable(xxxx.m736).apply(new Compound(xxxxx.m2086,Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).apply(tenv.lookupVariable(xxxx.m968).crossCons(Compound.nil),null,globals);
        }

        public Flowable match_DragIcon(Compound exp, Environment env, Globals globals)
        {
            Frame cframe= PairFrame.nil;
            // For args (x), m968 is bound to x. Both () and (x y) give the empty stream.
            if(exp != Compound.nil && ((exp.cdr)== Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m968, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
