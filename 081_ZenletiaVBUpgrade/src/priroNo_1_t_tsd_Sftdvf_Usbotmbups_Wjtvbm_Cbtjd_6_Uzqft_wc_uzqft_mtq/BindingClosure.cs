/*
 * Implements the four behaviours that BindingConstructor.execbody registers, in one closure class
 * where closureid picks the one apply runs. Id 0 stores a single argument into OriginalType. Id 1
 * applies StringAppend to StringPointerTypeName and a value derived from Size. Id 2 returns
 * FixedStringTypeName. Id 3 picks FixStringKeyword or CharKeyword from an IsEqual test. apply
 * matches the arguments, adjoins the resulting frame to the closure's environment and runs the
 * body method there; a failed match falls back on exp.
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
    public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Applies IsEqual to the list (Size, OneAtom). If the head of that result is
        /// Globals.FALSE, FixStringKeyword gets one argument: ForceType applied to (AmpLong(),
        /// Size). Any other head selects CharKeyword applied to no arguments. Every procedure is
        /// looked up in env when the call runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeBindingTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Size).crossCons(((UpgradeAtoms.OneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.FixStringKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Size).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.CharKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBindingUnspecified(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the atom directly and does not consult env or globals.
            return UpgradeAtoms.FixedStringTypeName;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The inner call runs first: the procedure that MUtils.the_sexecuting returns for
            // GetExpr and FormatExpression is applied to (Size). StringAppend then gets the list
            // (StringPointerTypeName, that result).
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(((UpgradeAtoms.StringPointerTypeName)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.Size).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exactly one argument. For args (t) the frame binds NewType to t. For () or
            // (t u) it returns the empty stream, which apply treats as a failed match.
            Frame exp_result = PairFrame.nil;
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
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignBindingVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Runs in the environment extended with BindBindingArgument's frame, so NewType
            // resolves to the argument just bound; setVariable's result becomes the closure's
            // result.
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }
        /// <summary>
        /// BindingConstructor.execbody creates ids 0 to 3 for SetOriginalType, GetStr, Lprint and
        /// ToResult, in that order.
        /// </summary>
        public int closureid = 0;

        public BindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            // An id outside 0 to 3 matches no case and leaves binding and result null, so the
            // fallback below is skipped and null is returned.
            switch (closureid)
            {
                // Cases 3, 2 and 1 take no arguments. An empty list gives an empty frame for the
                // body's scope; any argument sets binding to the empty stream.
                case 3:
                {
                    if ((args == Compound.nil))
                    {
                        binding = PairFrame.nil;
                        result = InvokeBindingTest((env.adjoin((Frame)binding.getHead())), globals);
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
                        result = ReturnBindingUnspecified((env.adjoin((Frame)binding.getHead())), globals);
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
                        result = EvaluateBindingBody((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    else
                    {
                        binding = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0:
                {
                    // The body runs only when the one-argument match succeeded; otherwise result
                    // is left for the fallback below.
                    binding = BindBindingArgument(args, env, globals);
                    if (!(binding == KStream.theEmptyStream))
                    {
                        result = AssignBindingVariable((env.adjoin((Frame)binding.getHead())), globals);
                    }
                    break;
                }
            }
            // A failed match is resolved from exp: Callxoperator yields the empty stream, a symbol
            // is returned unchanged, and anything else throws OutOfTheLanguageException.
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
            // The copy keeps closureid but binds the given environment. Passing null for globals
            // loses nothing, because the constructor never stores it.
            return new BindingClosure(this.closureid, env, null);
        }
    }
}
