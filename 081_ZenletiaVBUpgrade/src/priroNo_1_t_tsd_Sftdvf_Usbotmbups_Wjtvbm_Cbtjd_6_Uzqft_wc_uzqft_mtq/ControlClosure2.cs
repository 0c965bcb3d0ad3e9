/*
 * Implements the four methods ControlType.execbody installs, with closureid choosing what apply
 * runs. Id 0 stores a single argument as OriginalType. Ids 1, 2 and 3 take no arguments and return
 * the variant type name, the same name again, or the result of calling the VariantKeyword value.
 * Setting goes through a matcher that binds the argument to NewType and a body that copies it into
 * OriginalType in the closure's environment. Every case that fails to match uses the same
 * fallback, which picks the result from exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// Methods of the control type: set the original type, get its string,
    /// print it and convert it to a result.
    /// </summary>
    [System.Serializable]
    public class ControlClosure2 : ClosureAtom
    {
        /// <summary>
        /// Ids must agree with those ControlType.execbody passes. An unknown id matches no case and
        /// leaves frame null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        public ControlClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Looks up the value bound to VariantKeyword and applies it to an empty argument list
            // with a null exp, returning whatever that call returns.
            return env.lookupVariable(SymbolCatalog.VariantKeyword).apply((Compound)Compound.nil, null, globals);
        }

        /// <summary>
        /// LprintBody and GetStrBody ignore their environment and return the same constant.
        /// </summary>
        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.VariantTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.VariantTypeName;
        }

        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // (T) binds NewType to T, while an empty list or one with two or more elements gives
            // the empty stream.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolCatalog.NewType, (Flowable)exp.car));
            return frame;
        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;

            switch (closureid)
            {
                case 0:
                    frame = MatchSetOriginalType(args, env, globals);
                    if (!ReferenceEquals(frame, KStream.theEmptyStream))
                        result = SetOriginalTypeBody(env.adjoin((Frame)frame.getHead()), globals);
                    break;
                case 1:
                    // The zero-argument methods run only on an empty list, against an empty frame.
                    // Any argument makes the call a failed match.
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = GetStrBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = LprintBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = ToResultBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }

            // On a failed match, the Callxoperator symbol gives the empty stream, any other symbol
            // is returned as is, and anything else throws OutOfTheLanguageException.
            if (ReferenceEquals(frame, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolCatalog.Callxoperator))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The constructor does not use globals, so passing null has no effect.
            return new ControlClosure2(closureid, env, null);
        }
    }
}
