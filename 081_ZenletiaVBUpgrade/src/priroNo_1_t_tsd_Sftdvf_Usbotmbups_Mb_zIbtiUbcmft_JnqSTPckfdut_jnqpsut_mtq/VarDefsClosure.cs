/*
 * Exposes methods of a VBSLD.CVarDefsInfo object to the Kablok evaluator. apply picks one of four
 * behaviours by closureid and checks arity first. A one-element argument is bound under Index or
 * TheVar in a frame adjoined to the captured environment, then a helper reads TheInstance and
 * calls the .NET method. Variable results go to the WrapVbsldCvarinfo closure and type info to
 * WrapVbsldVbtypeinfo, while the variable count comes back as an IntegerAtom. Arity mismatches use
 * the same exp-based fallback as TypeLibClosure2.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq {
    [System.Serializable]
    public class VarDefsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Set by VarDefsConstructor: 0 for Findvar, 1 for Getnumvars, 2 for Gettypeinfo and 3 for
        /// Getvar.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is unused; only env is stored, through the base class.
        /// </summary>
        public VarDefsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Example: closureid 3 with args (2) binds Index to 2, calls GetVar(2) on the native
        /// object and returns the WrapVbsldCvarinfo closure's result. Args nil or (2 5) leave
        /// newframe as the empty stream for the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnvalue = null, newframe = null; ;
            switch (closureid) {

                case 3:
                    newframe = BindVarIndexArgument(args, env, globals);
                    // A failed bind skips the call and leaves returnvalue null, until the fallback
                    // replaces it or throws.
                    if (newframe != KStream.theEmptyStream)
                    { returnvalue = InvokeGetVar(env.adjoin(newframe.head), globals); }
                    break;
                case 2:
                    // Gettypeinfo and Getnumvars take no arguments: only a nil list is accepted,
                    // and anything else is a mismatch.
                    if (args == Compound.nil)
                    {
                        newframe = PairFrame.nil;
                        returnvalue = InvokeGetTypeInfo(env.adjoin(newframe.head), globals);
                    }
                    else { newframe = KStream.theEmptyStream; }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        newframe = PairFrame.nil;
                        returnvalue = GetNumVarsEntry(env.adjoin(newframe.head), globals);
                    }
                    else { newframe = KStream.theEmptyStream; }
                    break;
                case 0:
                    // Findvar binds its one argument as TheVar, whereas Getvar binds Index.
                    newframe = BindVarNameArgument(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    { returnvalue = InvokeFindVar(env.adjoin(newframe.head), globals); }
                    break;

            }
            // On a mismatch, Callxoperator yields the empty stream and any other symbol is
            // returned as is. Any other exp raises OutOfTheLanguageException.
            if (newframe == KStream.theEmptyStream)
            {
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Callxoperator)
                {
                    returnvalue = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnvalue = exp;
                }
                else { throw new OutOfTheLanguageException(exp); }
            }
            return returnvalue;
        }

        /// <summary>
        /// Binds the element of a one-cell list as Index; other lists produce no match.
        /// </summary>
        public Flowable BindVarIndexArgument(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Index, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls GetVar2 and passes its result, as a one-element list, to the closure bound to
        /// WrapVbsldCvarinfo, with exp null.
        /// </summary>
        public Flowable InvokeGetVar(Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCvarinfo).apply(GetVar2(env, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Index is unwrapped as an int, so the bound argument must convert to one. A TheInstance
        /// that is not a NativeTypedExpression raises UnknownErrorException, and a native object
        /// other than CVarDefsInfo fails the cast.
        /// </summary>
        public Flowable GetVar2(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapNetObject(((VBSLD.CVarDefsInfo)((NativeTypedExpression)_this).getNativeInstance()).GetVar((System.Int32)ImportUtils.unWrapAsInt(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Index))));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// The type info from GetTypeInfo2 is wrapped by the WrapVbsldVbtypeinfo closure, the same
        /// one that TypeLibClosure2's FindTypeInfo path uses.
        /// </summary>
        public Flowable InvokeGetTypeInfo(Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldVbtypeinfo).apply(GetTypeInfo2(env, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Reads only TheInstance; the method takes no arguments, so no argument binding is looked
        /// up.
        /// </summary>
        public Flowable GetTypeInfo2(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapNetObject(((VBSLD.CVarDefsInfo)((NativeTypedExpression)_this).getNativeInstance()).GetTypeInfo());
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }
        public Flowable GetNumVarsEntry(Environment env, Globals globals) {
            return GetNumVars2(env, globals);
        }
        /// <summary>
        /// Casts the count from GetNumVars to long and returns it as an IntegerAtom, with no
        /// wrapper closure.
        /// </summary>
        public Flowable GetNumVars2(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return new IntegerAtom((long)(((VBSLD.CVarDefsInfo)((NativeTypedExpression)_this).getNativeInstance()).GetNumVars()));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// Binds the element of a one-cell list as TheVar, the name FindVar2 looks up; other lists
        /// produce no match.
        /// </summary>
        public Flowable BindVarNameArgument(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheVar, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same path as InvokeGetVar: FindVar2's result goes, as a one-element list, to the
        /// WrapVbsldCvarinfo closure.
        /// </summary>
        public Flowable InvokeFindVar(Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCvarinfo).apply(FindVar2(env, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// The name passed to FindVar is the string unwrapped from TheVar; the instance check and
        /// cast match GetVar2.
        /// </summary>
        public Flowable FindVar2(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapNetObject(((VBSLD.CVarDefsInfo)((NativeTypedExpression)_this).getNativeInstance()).FindVar((System.String)ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheVar))));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// Keeping closureid means the copy runs the same method against the new environment; null
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VarDefsClosure(closureid, env, null);
        }

    }

}
