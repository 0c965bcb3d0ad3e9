/*
 * Implements the four ControlClosure behaviours registered by ControlConstructor.execbody, with
 * closureid choosing which one apply runs. Id 0 stores one argument into OriginalType. Id 1
 * returns ObjectLowerTypeName or ObjectTypeName depending on GenerateCsharp. Id 2 returns
 * ObjectTypeName, and id 3 applies ObjKeyword to no arguments. apply matches the arguments,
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
    public class ControlClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeControlProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ObjKeyword is looked up in the adjoined environment when the call runs, and its
            // result is returned unchanged.
            return env.lookupVariable(SymbolCatalog.ObjKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnControlUnspecified(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the atom without looking at env or globals.
            return UpgradeAtoms.ObjectTypeName;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnControlIfTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_result=null;
            // Only the head of GenerateCsharp's value matters. Any value other than Globals.FALSE
            // gives ObjectLowerTypeName, and FALSE gives ObjectTypeName.
            if ((env.lookupVariable((SymbolCatalog.GenerateCsharp)).getHead() != Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_202ThreadTempVar126011 = UpgradeAtoms.ObjectLowerTypeName;
                _ce_result = _ce_202ThreadTempVar126011;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ce_202ThreadTempVar126012 = UpgradeAtoms.ObjectTypeName;
                _ce_result = _ce_202ThreadTempVar126012;
            }
            return _ce_result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame exp_result = PairFrame.nil;
            // A single argument t yields a frame binding NewType to t. An empty list, or two or
            // more elements, returns the empty stream and so fails the match in apply.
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
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignControlVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // NewType is resolved through the frame adjoined in apply, so OriginalType receives
            // the argument that was just matched.
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }
        /// <summary>
        /// Ids 0 to 3 correspond to SetOriginalType, GetStr, Lprint and ToResult as
        /// ControlConstructor.execbody creates them.
        /// </summary>
        public int closureid = 0;

        public ControlClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            // An unknown id leaves binding and result null; the fallback is then skipped and null
            // is returned.
            switch (closureid)
            {
                // Cases 3 to 1 accept only an empty argument list and run the body over an empty
                // frame. Any argument sets binding to the empty stream.
                case 3:
                {
                    if ((args == Compound.nil))
                    {
                        binding = PairFrame.nil;
                        result = InvokeControlProcedure((env.adjoin((Frame)binding.getHead())), globals);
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
                        result = ReturnControlUnspecified((env.adjoin((Frame)binding.getHead())), globals);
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
                        result = ReturnControlIfTrue((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    else
                    {
                        binding = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0:
                {
                    // When the match fails, AssignControlVariable is skipped and the fallback
                    // below supplies the result.
                    binding = BindControlArgument(args, env, globals);
                    if (!(binding == KStream.theEmptyStream))
                    {
                        result = AssignControlVariable((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    break;
                }
            }
            // On a failed match the result comes from exp. Callxoperator gives the empty stream, a
            // symbol returns itself, and other values throw OutOfTheLanguageException.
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
            // The copy keeps the same id over the new environment. The null globals is harmless,
            // since the constructor discards it.
            return new ControlClosure(this.closureid, env, null);
        }
    }
}
