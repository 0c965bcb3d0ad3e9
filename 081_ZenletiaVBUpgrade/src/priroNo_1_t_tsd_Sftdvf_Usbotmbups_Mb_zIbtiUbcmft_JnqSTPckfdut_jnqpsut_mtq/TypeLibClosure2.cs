/*
 * Exposes methods of a VBSLD.vbTypeLib object to the Kablok evaluator as closures. A single class
 * serves four methods, and closureid picks the branch in apply. Each branch checks the argument
 * list, binds any argument into a frame adjoined to the captured environment, and calls a helper.
 * The helper reads TheInstance from that environment, casts its native object and calls the
 * matching .NET method. Object results go through a wrapper closure looked up by name, the proxy
 * handle and name come back as plain atoms, and argument lists that do not fit fall back on exp.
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
    public class TypeLibClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the branch of apply. TypeLibConstructor2 assigns 0 for Kgetname, 1 for GetProxy,
        /// 2 for Kfindtypeinfo and 3 for Findglobal.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base class; the globals argument is never stored, so callers
        /// such as getcopy can pass null.
        /// </summary>
        public TypeLibClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Returns the method's result, or on an arity mismatch the empty stream, exp itself or an
        /// exception. Example: closureid 3 with args (x) binds Key to x, adjoins that frame and
        /// returns the wrapped FindGlobal result. With args nil or (x y), newframe is the empty
        /// stream and the fallback after the switch decides.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnvalue = null, newframe = null; ;
            switch (closureid) {

                case 3:
                    // Name lookups need an argument list of exactly one cell; that element
                    // becomes the key.
                    newframe = BindNameArgument(args, env, globals);
                    // Skipping the call leaves newframe as the empty stream, so the fallback after
                    // the switch handles the mismatch.
                    if (newframe != KStream.theEmptyStream)
                    { returnvalue = InvokeFindGlobal(env.adjoin(newframe.head), globals); }
                    break;
                case 2:
                    // Type-info lookups use the same one-argument shape, binding the element to
                    // Key for FindTypeInfo.
                    newframe = BindTypeName(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    { returnvalue = InvokeFindTypeInfo(env.adjoin(newframe.head), globals); }
                    break;
                case 1:
                    // Only an empty argument list is accepted here; a list such as (x) becomes a
                    // mismatch for the fallback.
                    if (args == Compound.nil)
                    {
                        newframe = PairFrame.nil;
                        returnvalue = GetProxyHandleEntry(env.adjoin(newframe.head), globals);
                    }
                    else { newframe = KStream.theEmptyStream; }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        newframe = PairFrame.nil;
                        returnvalue = GetNameEntry(env.adjoin(newframe.head), globals);
                    }
                    else { newframe = KStream.theEmptyStream; }
                    break;

            }
            // On a mismatch, the Callxoperator symbol yields the empty stream, meaning no match.
            // Any other symbol is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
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
        /// Requires exactly one list cell. For args (x) it binds Key to x; for nil or (x y) it
        /// returns the empty stream.
        /// </summary>
        public Flowable BindNameArgument(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Key, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls FindGlobal3 and passes its result, as a one-element list, to the closure bound to
        /// WrapVbsldCobject. That closure's result becomes the method's value, and exp is passed to
        /// it as null.
        /// </summary>
        public Flowable InvokeFindGlobal(Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCobject).apply(FindGlobal3(env, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Reads both TheInstance and Key from env, so it depends on apply having adjoined the Key
        /// frame first. A TheInstance that is not a NativeTypedExpression raises
        /// UnknownErrorException, and a native object that is not a vbTypeLib fails the cast.
        /// </summary>
        public Flowable FindGlobal3(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapNetObject(((VBSLD.vbTypeLib)((NativeTypedExpression)_this).getNativeInstance()).FindGlobal((System.String)ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Key))));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// Same arity rule as the name argument: the element of a one-cell list is bound to Key.
        /// </summary>
        public Flowable BindTypeName(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Key, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step shape as InvokeFindGlobal, but the FindTypeInfo result is handed to the
        /// WrapVbsldVbtypeinfo closure.
        /// </summary>
        public Flowable InvokeFindTypeInfo(Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldVbtypeinfo).apply(FindTypeInfo(env, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Passes the string unwrapped from Key to KFindTypeInfo and wraps the returned .NET
        /// object; the TheInstance check matches FindGlobal3.
        /// </summary>
        public Flowable FindTypeInfo(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapNetObject(((VBSLD.vbTypeLib)((NativeTypedExpression)_this).getNativeInstance()).KFindTypeInfo((System.String)ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Key))));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }
        /// <summary>
        /// Unlike the lookup methods, no wrapper closure is involved here: the handle is returned
        /// directly.
        /// </summary>
        public Flowable GetProxyHandleEntry(Environment env, Globals globals) {
            return GetProxyHandle(env, globals);
        }
        /// <summary>
        /// Casts the _GetProxy result to long and returns it as an IntegerAtom; no argument is read
        /// from env.
        /// </summary>
        public Flowable GetProxyHandle(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return new IntegerAtom((long)(((VBSLD.vbTypeLib)((NativeTypedExpression)_this).getNativeInstance())._GetProxy()));
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        public Flowable GetNameEntry(Environment env, Globals globals) {
            return GetName(env, globals);
        }
        /// <summary>
        /// Returns KGetName's result as a string atom through ImportUtils.wrapString, not through a
        /// wrapper closure.
        /// </summary>
        public Flowable GetName(Environment env, Globals globals) {
            Flowable _this = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance);
            if (_this is NativeTypedExpression) {
                return ImportUtils.wrapString(((VBSLD.vbTypeLib)((NativeTypedExpression)_this).getNativeInstance()).KGetName());
            }
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// Keeping closureid rebinds the same method to another environment; globals can be null
        /// because the constructor never uses it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new TypeLibClosure2(closureid, env, null);
        }

    }

}
