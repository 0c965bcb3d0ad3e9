/*
 * Exposes two native types to the Kablok evaluator so scripts can call their methods: a
 * method-parameter descriptor (VBSLD.CMethodParamInfo) and a base object (VBSLD.CObject). Each
 * TypeConstructor subclass registers closure objects as named methods in execbody. Its match binds
 * the single argument of a call to TheInstance. Each closure class dispatches on the closureid it
 * was registered with: it checks the call's argument shape, adjoins a frame to its captured
 * environment, and runs a helper. The helper reads TheInstance, unwraps the native object, and
 * wraps the answer back into a Flowable. When the argument shape does not fit, apply returns
 * theEmptyStream or the exp symbol, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq {
    /// <summary>
    /// Closure for four parameter queries, chosen by closureid: 0 IsPtrParam, 1 HasDefaultValue, 2
    /// IsByRef, 3 GetParamType. These ids must agree with the numbers passed in
    /// ParamInfoType.execbody, or a script method name ends up bound to a different query.
    /// </summary>
    [System.Serializable]
    public class ParamDescriptorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Takes the wrapped type from ParamType and passes it as a one-element list (crossCons
        /// onto Compound.nil) to the closure bound to WrapVbsldCelemdesc in env, with a null exp.
        /// The script therefore receives what that closure builds from the wrapped value, not the
        /// value ParamType produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeParamType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.WrapVbsldCelemdesc).apply(ParamType(env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Resolves TheInstance through env. Only a NativeTypedExpression gets past the type test.
        /// Its native instance is then cast to CMethodParamInfo, so a native object of another
        /// class fails with the language's InvalidCastException rather than the
        /// UnknownErrorException below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                // ImportUtils.wrapNetObject turns the .NET value returned by GetParamType into a
                // Flowable the evaluator can carry and pass to WrapVbsldCelemdesc.
                return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject((object)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).GetParamType());
            } else {
                // Reached when TheInstance holds anything other than a native wrapper, for example
                // an ordinary atom bound by a script.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        /// <summary>
        /// Invoke methods are the entry points apply calls with the adjoined environment; each one
        /// only forwards to the helper that does the lookup and native call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsByRef(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsByRef2(env, globals);
        }
        /// <summary>
        /// Same lookup and unwrap as ParamType. The native answer is converted to long and placed
        /// in an IntegerAtom, so the script gets an evaluator integer instead of a .NET value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsByRef2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                // Conversion to long happens before the IntegerAtom is built; the same shape is
                // used by every integer-returning helper in this namespace.
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsByRef());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeHasDefaultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return HasDefaultValue2(env, globals);
        }
        /// <summary>
        /// Follows the IsByRef2 pattern: TheInstance must be a NativeTypedExpression holding a
        /// CMethodParamInfo, and the result is wrapped as an IntegerAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasDefaultValue2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).HasDefaultValue());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsPtrParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsPtrParam2(env, globals);
        }
        /// <summary>
        /// Follows the IsByRef2 pattern for the IsPtrParam query; the instance check and the thrown
        /// exception are identical.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPtrParam2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsPtrParam());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        /// <summary>
        /// Chooses which query apply runs. It is set once by the constructor and copied by getcopy,
        /// so a copy keeps answering the same method.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base ClosureAtom. globals is accepted but not stored, which is why
        /// getcopy can pass null for it without losing anything.
        /// </summary>
        public ParamDescriptorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the query chosen by closureid. result starts as null, and frames records whether
        /// the arguments fit. After the switch, a mismatch is resolved from exp rather than from
        /// args.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool test;
            switch (closureid) {
            case 3:
                // Every branch of this switch accepts only a call with no arguments. args must be
                // the very Compound.nil object, since the test compares references. A call
                // carrying one argument takes the else path.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    // Adjoins an empty PairFrame to the captured environment. Because that frame
                    // binds nothing, TheInstance must already be bound in the closure's
                    // environment for the query to find it.
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeParamType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    // Marks the argument mismatch. result stays null here, and the check after the
                    // switch decides what is returned.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                // Same zero-argument rule as the GetParamType branch, but it dispatches to
                // InvokeIsByRef.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsByRef(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                // Same zero-argument rule, dispatching to InvokeHasDefaultValue.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeHasDefaultValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                // Same zero-argument rule, dispatching to InvokeIsPtrParam.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsPtrParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // Only a mismatch, with frames equal to theEmptyStream, enters this block. If exp is
            // the Callxoperator symbol, the result is theEmptyStream. Any other SymbolAtom is
            // returned unchanged. Anything else, including a null exp, raises
            // OutOfTheLanguageException.
            test = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                test = !((object)exp == (object)SymbolNames.Callxoperator);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!test) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // An id outside 0 to 3 matches no case and leaves frames null. Null is not
            // theEmptyStream, so the block above is skipped and null is returned.
            return result;
        }
        /// <summary>
        /// Builds a fresh closure over the given environment with the same closureid, so the copy
        /// runs the same query against that environment's TheInstance.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ParamDescriptorClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Closure for four direction and shape queries on a CMethodParamInfo, chosen by closureid: 0
    /// IsParamArray, 1 IsOptional, 2 IsOutParam, 3 IsInParam. The mapping must match the numbers
    /// used in ParamInfoType.execbody.
    /// </summary>
    [System.Serializable]
    public class ParamDirectionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point from apply; the instance lookup and native call are in IsInParam2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsInParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsInParam2(env, globals);
        }
        /// <summary>
        /// Resolves TheInstance, requires a NativeTypedExpression, casts its native instance to
        /// CMethodParamInfo, and wraps the answer as a long in an IntegerAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInParam2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsInParam());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsOutParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsOutParam2(env, globals);
        }
        /// <summary>
        /// Same pattern as IsInParam2, calling IsOutParam on the native parameter info.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsOutParam2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsOutParam());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsOptional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsOptional2(env, globals);
        }
        /// <summary>
        /// Same pattern as IsInParam2, calling IsOptional on the native parameter info.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsOptional2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsOptional());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsParamArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsParamArray2(env, globals);
        }
        /// <summary>
        /// Same pattern as IsInParam2, calling IsParamArray on the native parameter info.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsParamArray2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CMethodParamInfo)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsParamArray());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        /// <summary>
        /// Chooses which of the four queries apply runs; it is preserved across getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// As in ParamDescriptorClosure, only env is kept. globals goes unused, so a null value
        /// from getcopy is harmless.
        /// </summary>
        public ParamDirectionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Follows ParamDescriptorClosure.apply: each id needs exactly zero arguments, adjoins an
        /// empty frame, and on mismatch resolves the result from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool test;
            switch (closureid) {
            case 3:
                // args must be the Compound.nil object itself. Any supplied argument sends control
                // to the mismatch handling after the switch.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsInParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsOutParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsOptional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeIsParamArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // A mismatch yields theEmptyStream when exp is Callxoperator. It yields exp when exp
            // is another SymbolAtom. Any other exp throws OutOfTheLanguageException.
            test = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                test = !((object)exp == (object)SymbolNames.Callxoperator);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!test) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // An unmatched closureid leaves frames null, which skips the mismatch block and
            // returns null.
            return result;
        }
        /// <summary>
        /// Keeps closureid and rebinds to the supplied environment; globals is not needed by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ParamDirectionClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for CMethodParamInfo values. It binds itself under TvbsldCmethodparaminfo,
    /// installs the eleven parameter methods, and matches a one-element call so the argument
    /// becomes TheInstance.
    /// </summary>
    [System.Serializable]
    public class ParamInfoType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor has already bound TvbsldCmethodparaminfo to the new instance. This call
        /// also binds it under functor, so both names reach the same object. It returns whatever
        /// defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineParamInfoType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamInfoType(env, globals));
        }
        /// <summary>
        /// Installs methods only while env reports it is not initialized, so a repeated call on an
        /// initialized environment adds nothing. ParamDirectionClosure takes ids 0 to 3,
        /// ParamDescriptorClosure takes ids 0 to 3, and z1198275 receives ids 0 to 2.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolNames.Isparamarray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDirectionClosure(0, env, globals));
                env.defineMethod(SymbolNames.Isoptional, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDirectionClosure(1, env, globals));
                env.defineMethod(SymbolNames.Isoutparam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDirectionClosure(2, env, globals));
                env.defineMethod(SymbolNames.Isinparam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDirectionClosure(3, env, globals));
                env.defineMethod(SymbolNames.Isptrparam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDescriptorClosure(0, env, globals));
                env.defineMethod(SymbolNames.Hasdefaultvalue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDescriptorClosure(1, env, globals));
                env.defineMethod(SymbolNames.Isbyref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDescriptorClosure(2, env, globals));
                env.defineMethod(SymbolNames.Getparamtype, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ParamDescriptorClosure(3, env, globals));
                // These three names are bound to z1198275 instances with ids 0, 1 and 2. Their
                // behaviour lives in that class, not here.
                env.defineMethod(SymbolNames.Kgetname, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new z1198275(0, env, globals));
                env.defineMethod(SymbolNames.Kgetdefaultvalue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new z1198275(1, env, globals));
                env.defineMethod(SymbolNames.GetProxy, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new z1198275(2, env, globals));
            }
        }
        /// <summary>
        /// Accepts a call list with exactly one element and returns a frame binding TheInstance to
        /// it. Otherwise it returns theEmptyStream, which callers treat as no match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test holds only when exp is not nil and its cdr is nil. For a list (x), x
            // becomes TheInstance. For an empty list or (x y) the else branch runs.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TheInstance, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The base constructor receives the VbsldCmethodparaminfo symbol, while type is set to
        /// TvbsldCmethodparaminfo. The object registers itself in e under that second symbol before
        /// DefineParamInfoType binds the functor.
        /// </summary>
        public ParamInfoType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolNames.VbsldCmethodparaminfo) {
            env = e;
            globals = g;
            type = SymbolNames.TvbsldCmethodparaminfo;
            e.defineVariable(SymbolNames.TvbsldCmethodparaminfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// Closure for the two CObject queries, chosen by closureid: 0 GetProxy with no arguments, and
    /// 1 IsKindOf with exactly one argument. The ids must match ObjectKindType.execbody.
    /// </summary>
    [System.Serializable]
    public class ObjectKindClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Uses the same one-element test as the type match, but binds the argument to RuntimeClass
        /// instead of TheInstance. For args (c) the frame maps RuntimeClass to c; any other length
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.RuntimeClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for id 1, called with the frame from BindFirstArg adjoined; the work is in
        /// ObjectIsKindOf.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeObjectIsKindOf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ObjectIsKindOf(env, globals);
        }
        /// <summary>
        /// Needs two bindings: TheInstance from the closure's environment, and RuntimeClass from
        /// the frame BindFirstArg adjoined. Without that frame the RuntimeClass lookup has nothing
        /// from this call to find.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ObjectIsKindOf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                // The RuntimeClass value is passed through MUtils.the_sexecuting together with the
                // TheInstance symbol, then unwrapped with ImportUtils.unWrapAsObject and cast to
                // CRuntimeClass before IsKindOf is called on the CObject. The answer is stored as
                // a long in an IntegerAtom.
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CObject)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance()).IsKindOf((VBSLD.CRuntimeClass)(object)Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsObject(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.TheInstance, env.lookupVariable(SymbolNames.RuntimeClass)))));
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeObjectProxy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ObjectProxy(env, globals);
        }
        /// <summary>
        /// Looks up TheInstance, requires a NativeTypedExpression, casts to CObject, and converts
        /// the _GetProxy result to long for an IntegerAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ObjectProxy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instance = env.lookupVariable(SymbolNames.TheInstance);
            if ((object)instance is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) {
                return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)((VBSLD.CObject)(object)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)(object)instance).getNativeInstance())._GetProxy());
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
            }
        }
        /// <summary>
        /// Selects GetProxy (0) or IsKindOf (1) in apply; it is carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public ObjectKindClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Two argument rules apply here. Id 1 binds one argument through BindFirstArg, and id 0
        /// requires none. A mismatch in either is resolved from exp after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool test;
            switch (closureid) {
            case 1:
                // A failed bind leaves frames as theEmptyStream and skips the query. Control then
                // reaches the same mismatch handling used by the zero-argument branch.
                frames = BindFirstArg(args, env, globals);
                test = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    // getHead is taken from the frame BindFirstArg built, so the adjoined
                    // environment carries the RuntimeClass binding into ObjectIsKindOf.
                    result = InvokeObjectIsKindOf(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            case 0:
                // GetProxy accepts only the Compound.nil object as args. It adjoins an empty
                // frame, so TheInstance must come from the captured environment.
                test = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!test) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeObjectProxy(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // When frames is theEmptyStream, exp decides the outcome: Callxoperator gives
            // theEmptyStream, another SymbolAtom is returned, and anything else throws
            // OutOfTheLanguageException.
            test = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                test = !((object)exp == (object)SymbolNames.Callxoperator);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!test) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // An id other than 0 or 1 leaves frames null, skips the mismatch block, and returns
            // null.
            return result;
        }
        /// <summary>
        /// Copies the id onto a new closure over env; the dropped globals argument is unused by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ObjectKindClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for CObject values. It binds itself under TvbsldCobject, installs GetProxy
    /// and IsKindOf, and binds the single call argument to TheInstance.
    /// </summary>
    [System.Serializable]
    public class ObjectKindType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds the new instance under functor as well as the TvbsldCobject name set by the
        /// constructor, and returns defineVariable's result.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineObjectKindType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ObjectKindType(env, globals));
        }
        /// <summary>
        /// Method definitions happen only while env is not yet initialized. Id 0 serves GetProxy
        /// and id 1 serves IsKindOf, matching the cases in ObjectKindClosure.apply.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolNames.GetProxy, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ObjectKindClosure(0, env, globals));
                env.defineMethod(SymbolNames.Iskindof, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ObjectKindClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Same one-element rule as ParamInfoType.match. A list (o) binds TheInstance to o, while
        /// an empty or longer list yields theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TheInstance, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The base receives VbsldCobject and type is set to TvbsldCobject. Self-registration in e
        /// runs inside the constructor, so the binding exists even when the object is created
        /// outside DefineObjectKindType.
        /// </summary>
        public ObjectKindType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolNames.VbsldCobject) {
            env = e;
            globals = g;
            type = SymbolNames.TvbsldCobject;
            e.defineVariable(SymbolNames.TvbsldCobject, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
}
