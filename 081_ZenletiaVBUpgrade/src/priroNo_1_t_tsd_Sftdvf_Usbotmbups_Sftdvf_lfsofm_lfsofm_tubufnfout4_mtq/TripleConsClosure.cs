/*
 * Defines a three-field form type and an empty-list form type, following the same pattern as the
 * eight-field one. TripleFormConstructor matches exactly three elements and binds them to m28162,
 * z128163 and m28164. Its id 1 closure reads those values back into a list for the function bound
 * to m28170. NilFormConstructor matches only the empty compound and binds nothing, and its
 * ListLookupClosure methods call z128185 or m28182 with no arguments. Each execbody installs the
 * id 0 closure under z128145 and the id 1 closure under m28150, and each closure runs its body
 * only for an empty argument list.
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
    public class TripleConsClosure : ClosureAtom
    {
        /// <summary>
        /// Applies the function bound to z128167 in env to an empty argument list and a null
        /// expression, and returns its result.
        /// </summary>
        public Flowable RunSecondaryTriple(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.z128167)).apply((Compound)Compound.nil, (Flowable)(null), globals);
        }
        /// <summary>
        /// Conses the three values bound to m28162, z128163 and m28164 into a nil-terminated list,
        /// in the order match bound them, and applies the function bound to m28170 to it.
        /// </summary>
        public Flowable RunPrimaryTriple(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.m28170)).apply((Compound)((env.lookupVariable(RescueSymbols.m28162)).crossCons((env.lookupVariable(RescueSymbols.z128163)).crossCons((env.lookupVariable(RescueSymbols.m28164)).crossCons((Flowable)(Compound.nil))))), (Flowable)(null), globals);
        }
        /// <summary>
        /// 0 selects RunSecondaryTriple and 1 selects RunPrimaryTriple. With any other id, myp
        /// stays null, the fallback is skipped, and apply returns null.
        /// </summary>
        public int closureid = 0;
        public TripleConsClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable myp = null;
            bool b;
            switch (closureid)
            {
                case 1:
                    {
                        // With empty args, the body runs in env adjoined with the head of
                        // PairFrame.nil. With nonempty args, myp is set to the empty stream, which
                        // sends control to the fallback on exp.
                        b = (args != Compound.nil);
                        if (b == false)
                        {
                            myp = ((Flowable)(PairFrame.nil));
                            ret = RunPrimaryTriple(env.adjoin((Frame)(myp.getHead())), globals);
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
                            ret = RunSecondaryTriple(env.adjoin((Frame)(myp.getHead())), globals);
                        }
                        else
                        {
                            myp = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Fallback on a rejected call: m28128 maps to the empty stream, and any other
            // SymbolAtom is returned as it is. A non-symbol exp throws OutOfTheLanguageException.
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
        /// Keeps closureid and rebinds to env. globals is dropped because the constructor ignores
        /// it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TripleConsClosure(closureid, env, null);
        }
    }

    [System.SerializableAttribute()]
    public class TripleFormConstructor : TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new constructor. The constructor has already bound z128319 to the
        /// same object in env.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
        {
            return (Flowable)(env.defineVariable(functor, new TripleFormConstructor(env, globals)));
        }
        /// <summary>
        /// Uses the same method table as the other form types: id 0 under z128145 and id 1 under
        /// m28150, added only while env is not initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (env.IsInitialized() == false)
            {
                env.defineMethod(RescueSymbols.z128145, (Flowable)(new TripleConsClosure(0, env, globals)));
                env.defineMethod(RescueSymbols.m28150, (Flowable)(new TripleConsClosure(1, env, globals)));
            }

        }
        /// <summary>
        /// Binds the elements of a three-element compound in order. For example, (p q r) binds
        /// m28162 to p, z128163 to q and m28164 to r. Lists of any other length return the empty
        /// stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;

            if (exp.Length() == 3)
            {
                ret = ret.addBinding(new Binding(RescueSymbols.m28162, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.z128163, (Flowable)(exp.car)));
                exp = exp.cdr;
                ret = ret.addBinding(new Binding(RescueSymbols.m28164, (Flowable)(exp.car)));
                exp = exp.cdr;

                return ret;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Sets type to z128319 and defines that symbol in e to this object, in addition to the
        /// functor name given to Install.
        /// </summary>
        public TripleFormConstructor(Environment e, Globals g) : base(RescueSymbols.m28172)
        {
            env = e; globals = g;
            type = RescueSymbols.z128319;
            e.defineVariable(RescueSymbols.z128319, this);
        }
    }

    /// <summary>
    /// Method closure for the empty-list form. Each body only looks up one function and calls it
    /// with no arguments, as this form's match binds no fields.
    /// </summary>
    [System.SerializableAttribute()]
    public class ListLookupClosure : ClosureAtom
    {
        /// <summary>
        /// Used by id 1: applies the function bound to z128185 with no arguments and a null
        /// expression.
        /// </summary>
        public Flowable RunPrimaryEntry(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.z128185)).apply((Compound)Compound.nil, (Flowable)(null), globals);
        }
        public Flowable RunSecondaryEntry(Environment env, Globals globals)
        {
            return (Flowable)(env.lookupVariable(RescueSymbols.m28182)).apply((Compound)Compound.nil, (Flowable)(null), globals);
        }
        public int closureid = 0;
        public ListLookupClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Follows the same protocol as the other closures. Empty args runs the body chosen by
        /// closureid, nonempty args falls back to checking exp, and an unknown id returns null.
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
                            myp = ((Flowable)(PairFrame.nil));
                            ret = RunPrimaryEntry(env.adjoin((Frame)(myp.getHead())), globals);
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
                            ret = RunSecondaryEntry(env.adjoin((Frame)(myp.getHead())), globals);
                        }
                        else
                        {
                            myp = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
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
        /// A copy keeps closureid and adopts the new environment; globals is not carried over.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListLookupClosure(closureid, env, null);
        }
    }

    [System.SerializableAttribute()]
    public class NilFormConstructor : TypeConstructor
    {
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
        {
            return (Flowable)(env.defineVariable(functor, new NilFormConstructor(env, globals)));
        }
        /// <summary>
        /// Registers ListLookupClosure id 0 under z128145 and id 1 under m28150, once per
        /// uninitialized environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (env.IsInitialized() == false)
            {
                env.defineMethod(RescueSymbols.z128145, (Flowable)(new ListLookupClosure(0, env, globals)));
                env.defineMethod(RescueSymbols.m28150, (Flowable)(new ListLookupClosure(1, env, globals)));
            }

        }
        /// <summary>
        /// Succeeds only when exp is Compound.nil, returning PairFrame.nil as a frame with no
        /// bindings. Any nonempty compound, such as (a), gets the empty stream as the failure
        /// result.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;

            if (exp == Compound.nil)
            {
                return ret;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Names the base with z128187, sets type to z128321 and defines z128321 in e to this
        /// constructor.
        /// </summary>
        public NilFormConstructor(Environment e, Globals g) : base(RescueSymbols.z128187)
        {
            env = e; globals = g;
            type = RescueSymbols.z128321;
            e.defineVariable(RescueSymbols.z128321, this);
        }
    }
}
