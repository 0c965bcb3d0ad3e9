/*
 * Implements the four GuardClosure behaviours registered by GuardConstructor.execbody, with
 * closureid selecting which one apply runs. Id 0 stores one argument into OriginalType. Id 1
 * returns ObjectLowerTypeName or ObjectTypeName depending on GenerateCsharp. Id 2 returns
 * ObjectTypeName, and id 3 applies ObjectKeyword to no arguments. apply matches the arguments,
 * adjoins the frame to the closure's environment and calls the body method; a failed match falls
 * back on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    [System.Serializable()]
    public class GuardClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGuardProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ObjectKeyword is resolved in the adjoined environment at call time and applied to an
            // empty argument list.
            return env.lookupVariable(SymbolCatalog.ObjectKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnGuardUnspecified(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the atom directly; env and globals are not used.
            return UpgradeAtoms.ObjectTypeName;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnGuardIfTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_result=null;
            // The test reads only the head of GenerateCsharp's value. A value other than
            // Globals.FALSE selects ObjectLowerTypeName, and FALSE selects ObjectTypeName.
            if ((env.lookupVariable((SymbolCatalog.GenerateCsharp)).getHead() != Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_202ThreadTempVar126016 = UpgradeAtoms.ObjectLowerTypeName;
                _ce_result = _ce_202ThreadTempVar126016;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_202ThreadTempVar126017 = UpgradeAtoms.ObjectTypeName;
                _ce_result = _ce_202ThreadTempVar126017;
            }
            return _ce_result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame exp_result = PairFrame.nil;
            // The match succeeds only for a single argument: (t) binds NewType to t. An empty
            // list, or a longer one, returns the empty stream.
            if ((exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp_result = exp_result.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return exp_result;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignGuardVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // NewType comes from the frame adjoined in apply, so OriginalType is set to the
            // matched argument and setVariable's result is returned.
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }
        /// <summary>
        /// GuardConstructor.execbody creates ids 0 to 3 for SetOriginalType, GetStr, Lprint and
        /// ToResult respectively.
        /// </summary>
        public int closureid = 0;

        public GuardClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            // No case matches an id outside 0 to 3; binding then stays null, the fallback is
            // skipped, and null is returned.
            switch (closureid)
            {
                // Cases 3 to 1 take no arguments and run over an empty frame. A non-empty list
                // makes binding the empty stream.
                case 3:
                {
                    if ((args == Compound.nil))
                    {
                        binding = PairFrame.nil;
                        result = InvokeGuardProcedure((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    else
                    {
                        binding = KStream.theEmptyStream;
                    }
                    break;
                }
                case 2:
                {
                    if ((args == Compound.nil))
                    {
                        binding = PairFrame.nil;
                        result = ReturnGuardUnspecified((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    else
                    {
                        binding = KStream.theEmptyStream;
                    }
                    break;
                }
                case 1:
                {
                    if ((args == Compound.nil))
                    {
                        binding = PairFrame.nil;
                        result = ReturnGuardIfTrue((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    else
                    {
                        binding = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0:
                {
                    // AssignGuardVariable runs only when exactly one argument was supplied.
                    binding = BindGuardArgument(args, env, globals);
                    if (!(binding == KStream.theEmptyStream))
                    {
                        result = AssignGuardVariable((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    break;
                }
            }
            // A failed match resolves from exp: the empty stream for Callxoperator, exp itself for
            // a symbol, otherwise OutOfTheLanguageException.
            if ((binding == KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid and takes the new environment. globals is null because the
            // constructor never keeps it.
            return new GuardClosure(this.closureid, env, null);
        }
    }
}
