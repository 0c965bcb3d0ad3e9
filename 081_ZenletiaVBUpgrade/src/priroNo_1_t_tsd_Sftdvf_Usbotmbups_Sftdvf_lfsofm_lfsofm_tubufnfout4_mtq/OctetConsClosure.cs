/*
 * Defines an eight-field form type and two zero-argument methods on it. Install registers an
 * OctetFormConstructor, and execbody adds two OctetConsClosure methods to an environment that is
 * not yet initialized. match splits an eight-element compound into bindings for eight fixed
 * symbols. The id 1 closure reads those same eight symbols back, conses them into a list in the
 * same order and applies the function bound to m28152 to it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{
    [System.SerializableAttribute()]
    public class OctetConsClosure : ClosureAtom
    {
        /// <summary>
        /// Applies the function bound to m28148 in env to an empty argument list and a null
        /// expression, and returns its result.
        /// </summary>
        public Flowable RunSecondaryOctet(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.m28148)).apply((Compound)Compound.nil, (Flowable)(null), globals);
        }
        /// <summary>
        /// Rebuilds a nil-terminated list from the eight values bound in env, in the order match
        /// binds them (z128137 first, m28144 last), and applies the function bound to m28152 to it.
        /// </summary>
        public Flowable RunPrimaryOctet(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.m28152)).apply((Compound)((env.lookupVariable(RescueSymbols.z128137)).crossCons((env.lookupVariable(RescueSymbols.m28138)).crossCons((env.lookupVariable(RescueSymbols.z128139)).crossCons((env.lookupVariable(RescueSymbols.m28140)).crossCons((env.lookupVariable(RescueSymbols.z128141)).crossCons((env.lookupVariable(RescueSymbols.m28142)).crossCons((env.lookupVariable(RescueSymbols.z128143)).crossCons((env.lookupVariable(RescueSymbols.m28144)).crossCons((Flowable)(Compound.nil)))))))))), (Flowable)(null), globals);
        }
        /// <summary>
        /// Selects apply's body: 0 runs RunSecondaryOctet and 1 runs RunPrimaryOctet. Any other
        /// value leaves myp null, so the fallback is skipped and apply returns null.
        /// </summary>
        public int closureid = 0;
        public OctetConsClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A body runs only when args is the empty compound. Any nonempty args sets myp to the
        /// empty stream, and the result then depends on exp alone.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable myp = null;
            bool b;
            switch (closureid)
            {
                case 1:
                    {
                        b = (args != Compound.nil);
                        if (b == false)
                        {
                            // Setting myp to a frame rather than the empty stream is what skips
                            // the fallback below.
                            myp = ((Flowable)(PairFrame.nil));
                            ret = RunPrimaryOctet(env.adjoin((Frame)(myp.getHead())), globals);
                        }
                        else
                        {
                            myp = KStream.theEmptyStream;
                        }
                        break;
                    }
                case 0:
                    {
                        b = (args != Compound.nil);
                        if (b == false)
                        {
                            myp = ((Flowable)(PairFrame.nil));
                            ret = RunSecondaryOctet(env.adjoin((Frame)(myp.getHead())), globals);
                        }
                        else
                        {
                            myp = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Fallback for rejected calls: exp equal to m28128 yields the empty stream, and
            // another SymbolAtom is returned unchanged. Anything else throws
            // OutOfTheLanguageException. For example, args (x) with exp a symbol s returns s.
            b = (myp != KStream.theEmptyStream);
            if (b == false)
            {
                b = (exp == RescueSymbols.m28128);
                if (b == false)
                {
                    b = (exp is SymbolAtom);
                    if (b == false)
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        ret = exp;
                    }
                }
                else
                {
                    ret = KStream.theEmptyStream;
                }
            }
            return ret;
        }
        /// <summary>
        /// A copy keeps the closure id but binds to the new environment. globals goes in as null
        /// because the constructor never stores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new OctetConsClosure(closureid, env, null);
        }
    }

    [System.SerializableAttribute()]
    public class OctetFormConstructor : TypeConstructor
    {
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
        {
            return (Flowable)(env.defineVariable(functor, new OctetFormConstructor(env, globals)));
        }
        /// <summary>
        /// Defines the methods once per environment: id 0 under z128145 and id 1 under m28150. An
        /// environment that reports IsInitialized gets neither.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (env.IsInitialized() == false)
            {
                env.defineMethod(RescueSymbols.z128145, (Flowable)(new OctetConsClosure(0, env, globals)));
                env.defineMethod(RescueSymbols.m28150, (Flowable)(new OctetConsClosure(1, env, globals)));
            }

        }
        /// <summary>
        /// Succeeds only for compounds of exactly eight elements, reading car and then advancing by
        /// cdr to bind each element in order. For example, (a b c d e f g h) binds z128137 to a and
        /// m28144 to h. Any other length returns the empty stream as the failure result.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;

            if (exp.Length() == 8)
            {
                ret = ret.addBinding(new Binding(RescueSymbols.z128137, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.m28138, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.z128139, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.m28140, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.z128141, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.m28142, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.z128143, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.m28144, (Flowable)(exp.car)));
                exp = exp.cdr;

                return ret;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Besides naming the base with m28154, this defines m28320 in e to this object. A
        /// constructor built through Install is therefore bound under two names.
        /// </summary>
        public OctetFormConstructor(Environment e, Globals g) : base(RescueSymbols.m28154)
        {
            env = e; globals = g;
            type = RescueSymbols.m28320;
            e.defineVariable(RescueSymbols.m28320, this);
        }
    }
}
