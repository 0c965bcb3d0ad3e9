/*
 * Defines a type constructor that accepts no arguments and, while its environment is
 * uninitialized, registers ControlClosure and ListProcedure clauses as methods.
 * DefineTypeConstructor creates one and binds it under the given functor, and the constructor also
 * binds it under m110124.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
    [Serializable]
    public class DefaultTypeConstructor: TypeConstructor
    {
        public static Flowable DefineTypeConstructor(SymbolAtom functor,Environment env,Globals globals)
        {
            return env.defineVariable(functor,new DefaultTypeConstructor(env,globals));
        }

        public override void execbody(Environment env,Globals globals)
        {
            // Methods are added only to an uninitialized environment, so a repeat run on an
            // initialized one adds none; z1110055 and m110078 each receive several clauses.
            if(!(env.IsInitialized()))
            {
                env.defineMethod(ClosureSymbols.z1110055,new ControlClosure(0,env,globals));
                env.defineMethod(ClosureSymbols.z1110055,new ControlClosure(1,env,globals));
                env.defineMethod(ClosureSymbols.z1110055,new ControlClosure(2,env,globals));
                env.defineMethod(ClosureSymbols.m110078,new ControlClosure(3,env,globals));
                env.defineMethod(ClosureSymbols.m110078,new ListProcedure(0,env,globals));
                env.defineMethod(ClosureSymbols.z1110105,new ListProcedure(1,env,globals));
                env.defineMethod(ClosureSymbols.z1110109,new ListProcedure(2,env,globals));
                env.defineMethod(ClosureSymbols.z1110113,new ListProcedure(3,env,globals));
            }
            // Runs on every execbody call, rebinding m110054 to m110046 applied to an empty
            // argument list.
            env.defineVariable(ClosureSymbols.m110054,env.lookupVariable(ClosureSymbols.m110046).apply(Compound.nil,null,globals));
        }

        /// <summary>
        /// Accepts only an empty argument list and returns an empty frame; any argument makes the
        /// match fail.
        /// </summary>
        public override Flowable match(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(exp==Compound.nil)
            {
                return cframe;
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Construction alone already binds the instance in e under m110124.
        /// </summary>
        public DefaultTypeConstructor(Environment e,Globals g) : base(ClosureSymbols.z1110123)
        {
            env = e;
            globals = g;
            type = ClosureSymbols.m110124;
            e.defineVariable(ClosureSymbols.m110124,this);
        }
    }
}
