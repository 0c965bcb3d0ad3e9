/*
 * Computes the translated type for one type reference. It walks an ordered chain of environment
 * predicates: error object, native type, mapped collection, alias, runtime qualification, control
 * array, unsupported stub, binding types, then interface or mapping lookup. The first result that
 * applies is stored as TypeRes. Small pattern-matching helpers test the shape of SymbolType,
 * TypeRes, the first Params element and the Name string; each returns a frame stream of which only
 * emptiness is read. Multi-part OR tests are built as flatmap continuations, and call routes each
 * numeric label to the method that finishes the next step. In design mode the body also activates
 * helper extenders for three control types; every value is read from or written to the closure's
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
    using System;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
    using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
    using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;


    /// <summary>
    /// Closure with one body (closureid 0) that takes no arguments. apply runs EvaluateBody in the
    /// captured environment, and call resumes the continuations that EvaluateBody and its helpers
    /// schedule by label.
    /// </summary>
    [Serializable()]
    public class QueryRuleClosure : ClosureAtom {
        /// <summary>
        /// Runs its steps in a fixed order because later steps read variables defined earlier: Temp
        /// and AliasType first, IsUserType before ExpandRemainder can read it, and TypeRes before
        /// the struct step and the return read it. Each call made only for its effect is followed
        /// by forceAllSolutions, so its stream is consumed at that point.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, Compound.nil)).forceAllSolutions();
            // Runs the duplicate-typedef check on Self for its effect only; the forced result is
            // discarded.
            env.lookupVariable(SymbolCatalog.CheckDuplicatedTypedef).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.AliasType, env.lookupVariable(SymbolCatalog.SolveAliases).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals))).forceAllSolutions();

            // isUserType is TRUE only when SymbolType has the TypeDefinition functor shape and the
            // GethashMultiple lookup of Module in UserTypes is not null; every other case yields
            // FALSE.
            Flowable isUserType;
            if ((object)HasHeadMatch(env, globals).getHead() != (object)Globals.FALSE) {
                isUserType = (object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GethashMultiple).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.UserTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            } else {
                isUserType = Globals.FALSE;
            }
            ((Sexp)env.defineVariable(SymbolCatalog.IsUserType, isUserType)).forceAllSolutions();
            // AddRef is applied to no arguments once IsUserType is defined; its result is forced
            // and dropped.
            env.lookupVariable(SymbolCatalog.AddRef).apply(Compound.nil, null, globals).forceAllSolutions();

            // typeRes is taken from the first condition that holds, tested in the order below; a
            // later test runs only when every earlier one failed. Moving a branch therefore
            // changes which result wins when several conditions are true at once.
            Flowable typeRes;
            // Error-object case: Name must equal ErrorKeyword, and GetCompleteName on
            // SymbolTableCache for Self must equal NegativeOneAtom. The second comparison is not
            // evaluated when the first is FALSE.
            Flowable isErrorObject = (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Sexp)UpgradeAtoms.ErrorKeyword).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.NegativeOneAtom).crossCons(Compound.nil)), null, globals);
            if ((object)isErrorObject.getHead() != (object)Globals.FALSE) {
                // In that case the result is whatever ObjectKeyword returns when applied to no
                // arguments.
                typeRes = env.lookupVariable(SymbolCatalog.ObjectKeyword).apply(Compound.nil, null, globals);
            } else {
                // Native conversion needs global interfaces off, FactorizeNativeDeclarations set
                // and IsNativeType true for CompleteName; each part short-circuits to FALSE.
                Flowable interfacesDisabled = (object)env.lookupVariable(SymbolCatalog.IsGlobalInterfacesEnabled).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                Flowable isFactorizedNative;
                if ((object)interfacesDisabled.getHead() != (object)Globals.FALSE) {
                    isFactorizedNative = (object)env.lookupVariable(SymbolCatalog.FactorizeNativeDeclarations).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsNativeType).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals);
                } else {
                    isFactorizedNative = Globals.FALSE;
                }
                // isFactorizedNative already includes the interfaces test, so this single check
                // decides the native branch.
                if ((object)isFactorizedNative.getHead() != (object)Globals.FALSE) {
                    // ConvertNativeType receives four arguments in the order Self, CompleteName,
                    // Name, Params.
                    typeRes = env.lookupVariable(SymbolCatalog.ConvertNativeType).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)))), null, globals);
                } else {
                    // Collection mapping needs COM interop not forced, the
                    // SwFeatureCollectionSpecMaps feature on in SwitchableFeatureManager, and
                    // Self's complete name equal to VbaCollectionTypeName.
                    Flowable notComInterop = (object)env.lookupVariable(SymbolCatalog.IsForcedToComInterop).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    Flowable isMappedCollection;
                    if ((object)notComInterop.getHead() != (object)Globals.FALSE) {
                        isMappedCollection = (object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureCollectionSpecMaps).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.VbaCollectionTypeName).crossCons(Compound.nil)), null, globals);
                    } else {
                        isMappedCollection = Globals.FALSE;
                    }
                    if ((object)isMappedCollection.getHead() != (object)Globals.FALSE) {
                        // MapCollectionType receives the element type and key type read from
                        // InnerCollectionType and InnerCollectionKeyType.
                        typeRes = env.lookupVariable(SymbolCatalog.MapCollectionType).apply(env.lookupVariable(SymbolCatalog.InnerCollectionType).crossCons(env.lookupVariable(SymbolCatalog.InnerCollectionKeyType).crossCons(Compound.nil)), null, globals);
                    } else {
                        // useAlias stays FALSE unless all four tests pass: DoNotApplyAlias is
                        // false, AliasType differs from Self under IsEqual, Self is not an enum,
                        // and AliasType is not an enum. For example, an alias that resolves to an
                        // enum sends the reference on to the branches below.
                        Flowable applyAlias = (object)env.lookupVariable(SymbolCatalog.DoNotApplyAlias).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                        Flowable useAlias = Globals.FALSE;
                        if ((object)applyAlias.getHead() != (object)Globals.FALSE) {
                            Flowable aliasDiffers = (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.AliasType).crossCons(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                            if ((object)aliasDiffers.getHead() != (object)Globals.FALSE) {
                                Flowable selfNotEnum = (object)env.lookupVariable(SymbolCatalog.IsAEnum).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                                if ((object)selfNotEnum.getHead() != (object)Globals.FALSE) {
                                    useAlias = (object)env.lookupVariable(SymbolCatalog.IsAEnum).apply(env.lookupVariable(SymbolCatalog.AliasType).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                                }
                            }
                        }
                        if ((object)useAlias.getHead() != (object)Globals.FALSE) {
                            // The resolved alias, converted by ToRes, is used in place of Self.
                            typeRes = env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.AliasType).crossCons(Compound.nil), null, globals);
                        } else {
                            // Full runtime qualification needs COM interop not forced,
                            // ApplyCodeImprovements on and CiNeedsFullRuntimeQualification true
                            // for Self.
                            Flowable notForcedToComInterop = (object)env.lookupVariable(SymbolCatalog.IsForcedToComInterop).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                            Flowable needsQualification;
                            if ((object)notForcedToComInterop.getHead() != (object)Globals.FALSE) {
                                needsQualification = (object)env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.CiNeedsFullRuntimeQualification).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals);
                            } else {
                                needsQualification = Globals.FALSE;
                            }
                            if ((object)needsQualification.getHead() != (object)Globals.FALSE) {
                                typeRes = env.lookupVariable(SymbolCatalog.CiAddFullRuntimeQualification).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals);
                            } else if ((object)((Sexp)Globals.TRUE).getHead() != (object)Globals.FALSE) {
                                // Control-array test: the CompleteName comparison goes through
                                // label 9 (MapIfTruthy). When it is FALSE, Name is compared with
                                // ControlArrayName through label 8, so the flatmap acts as an OR
                                // of the two comparisons.
                                Flowable isVirtualControlArray = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.VirtualControlArrayName).crossCons(Compound.nil)), null, globals);
                                if ((object)isVirtualControlArray.flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals })).getHead() != (object)Globals.FALSE) {
                                    // hasParams is TRUE when Params is not an empty segment.
                                    Flowable hasParams = (object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                                    if ((object)hasParams.getHead() != (object)Globals.FALSE) {
                                        // HasHeadSolutions checks whether the first parameter has
                                        // the AmpTypeDot form with VbPrefix and MenuTypeName
                                        // clauses. Such arrays get a ToolStripItemTypeName element
                                        // built with ConstructorKeyword; others get their first
                                        // parameter converted by ToRes.
                                        if ((object)HasHeadSolutions(env, globals).getHead() != (object)Globals.FALSE) {
                                            Flowable constructorControlArray = env.lookupVariable(SymbolCatalog.ConstructorControlArray);
                                            Flowable constructorKeyword = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
                                            // The one-element argument list is built once and
                                            // cached in the static UpgradeAtoms field, so later
                                            // calls reuse the same Compound instance. The other
                                            // ReservedCompound lists in this class follow the same
                                            // idiom.
                                            Compound toolStripItem = UpgradeAtoms.ReservedCompound6 != null ? UpgradeAtoms.ReservedCompound6 : (UpgradeAtoms.ReservedCompound6 = new Compound((Sexp)UpgradeAtoms.ToolStripItemTypeName, Compound.nil));
                                            typeRes = constructorControlArray.apply(constructorKeyword.apply(toolStripItem, null, globals).crossCons(Compound.nil), null, globals);
                                        } else {
                                            typeRes = env.lookupVariable(SymbolCatalog.ConstructorControlArray).apply(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                                        }
                                    } else {
                                        Flowable constructorControlArray = env.lookupVariable(SymbolCatalog.ConstructorControlArray);
                                        // With no parameters, ConstructorControlArray receives a
                                        // single argument that is the empty list.
                                        Compound emptyArguments = UpgradeAtoms.ReservedCompound10 != null ? UpgradeAtoms.ReservedCompound10 : (UpgradeAtoms.ReservedCompound10 = new Compound((Sexp)Compound.nil, Compound.nil));
                                        typeRes = constructorControlArray.apply(emptyArguments, null, globals);
                                    }
                                } else {
                                    // Stub case: label 6 (ExpandIfNotFalse) extends
                                    // IsNotSupportedType with further tests through labels 5, 3,
                                    // 2, 1 and 0. Each is tried only when the previous one is
                                    // FALSE, so GenerateStub runs as soon as any one of them
                                    // holds.
                                    Flowable isNotSupported = env.lookupVariable(SymbolCatalog.IsNotSupportedType).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals);
                                    if ((object)isNotSupported.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() != (object)Globals.FALSE) {
                                        // GenerateStub receives CompleteName and Name.
                                        typeRes = env.lookupVariable(SymbolCatalog.GenerateStub).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
                                    } else if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.BindingCollectionTypeName).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
                                        // BindingCollectionTypeName is handled by SolveSequence,
                                        // which logs a data-binding note before building the
                                        // compatibility collection type.
                                        typeRes = SolveSequence(env, globals);
                                    } else if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.DBindingTypeName).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
                                        // DBindingTypeName becomes ConstructorKeyword applied to
                                        // the cached VbCompatDBindingTypeName list.
                                        Flowable constructorKeyword = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
                                        Compound dataBinding = UpgradeAtoms.ReservedCompound8 != null ? UpgradeAtoms.ReservedCompound8 : (UpgradeAtoms.ReservedCompound8 = new Compound((Sexp)UpgradeAtoms.VbCompatDBindingTypeName, Compound.nil));
                                        typeRes = constructorKeyword.apply(dataBinding, null, globals);
                                    } else {
                                        // The head of TRUE is never FALSE, so every type reaching
                                        // this branch goes to ExpandAndBind for interface, mapping
                                        // and renamed-name handling.
                                        typeRes = (object)((Sexp)Globals.TRUE).getHead() == (object)Globals.FALSE ? Globals.FALSE : ExpandAndBind(env, globals);
                                    }
                                }
                            } else {
                                typeRes = Globals.FALSE;
                            }
                        }
                    }
                }
            }
            ((Sexp)env.defineVariable(SymbolCatalog.TypeRes, typeRes)).forceAllSolutions();
            ((object)HasSolutions(env, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(SymbolCatalog.SetIsAStruct, env.lookupVariable(SymbolCatalog.TypeRes)).apply(env.lookupVariable(SymbolCatalog.IsAStruct).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();

            // Only in design mode, when Self's complete name (via GetCompleteNameSafe) equals
            // VbCommandButtonTypeName, is the command-button helper extender activated. It
            // receives the helper class reference string, the helper field name and FALSE. In
            // every other case the value is TRUE, so forcing it does nothing.
            Flowable commandButtonExtender;
            Flowable isCommandButton = (object)env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.VbCommandButtonTypeName).crossCons(Compound.nil)), null, globals);
            if ((object)isCommandButton.getHead() != (object)Globals.FALSE) {
                Flowable activateExtender = MUtils.the_sexecuting(SymbolCatalog.ActivateExtender, env.lookupVariable(SymbolCatalog.ExtenderManager));
                Flowable classRef = MUtils.the_sexecuting(SymbolCatalog.ScClassRefStr, env.lookupVariable(SymbolCatalog.Helpers));
                Compound helperType = UpgradeAtoms.ReservedCompound5 != null ? UpgradeAtoms.ReservedCompound5 : (UpgradeAtoms.ReservedCompound5 = new Compound((Sexp)UpgradeAtoms.CommandButtonHelperTypeName, Compound.nil));
                commandButtonExtender = activateExtender.apply(classRef.apply(helperType, null, globals).crossCons(((Sexp)UpgradeAtoms.CommandButtonHelperFieldName).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))), null, globals);
            } else {
                commandButtonExtender = Globals.TRUE;
            }
            // Forcing runs the activation for its effect; the resulting value is not used.
            commandButtonExtender.forceAllSolutions();

            // Same pattern as above, but for WlCheckTypeName with the check-box helper type and
            // field name.
            Flowable checkBoxExtender;
            Flowable isCheckBox = (object)env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.WlCheckTypeName).crossCons(Compound.nil)), null, globals);
            if ((object)isCheckBox.getHead() != (object)Globals.FALSE) {
                Flowable activateExtender = MUtils.the_sexecuting(SymbolCatalog.ActivateExtender, env.lookupVariable(SymbolCatalog.ExtenderManager));
                Flowable classRef = MUtils.the_sexecuting(SymbolCatalog.ScClassRefStr, env.lookupVariable(SymbolCatalog.Helpers));
                Compound helperType = UpgradeAtoms.ReservedCompound4 != null ? UpgradeAtoms.ReservedCompound4 : (UpgradeAtoms.ReservedCompound4 = new Compound((Sexp)UpgradeAtoms.CheckBoxHelperTypeName, Compound.nil));
                checkBoxExtender = activateExtender.apply(classRef.apply(helperType, null, globals).crossCons(((Sexp)UpgradeAtoms.CheckBoxHelperFieldName).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))), null, globals);
            } else {
                checkBoxExtender = Globals.TRUE;
            }
            checkBoxExtender.forceAllSolutions();

            // The option-button test is an OR. WlOptionTypeName is compared first; on FALSE, label
            // 12 (ExpandIfTrue) compares VbOptionButtonTypeName, and label 11 ends the chain.
            Flowable isOptionButton;
            if ((object)env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != (object)Globals.FALSE) {
                Flowable isWlOption = env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.WlOptionTypeName).crossCons(Compound.nil)), null, globals);
                isOptionButton = isWlOption.flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
            } else {
                isOptionButton = Globals.FALSE;
            }
            Flowable optionButtonExtender;
            if ((object)isOptionButton.getHead() != (object)Globals.FALSE) {
                Flowable activateExtender = MUtils.the_sexecuting(SymbolCatalog.ActivateExtender, env.lookupVariable(SymbolCatalog.ExtenderManager));
                Flowable classRef = MUtils.the_sexecuting(SymbolCatalog.ScClassRefStr, env.lookupVariable(SymbolCatalog.Helpers));
                Compound helperType = UpgradeAtoms.ReservedCompound3 != null ? UpgradeAtoms.ReservedCompound3 : (UpgradeAtoms.ReservedCompound3 = new Compound((Sexp)UpgradeAtoms.OptionButtonHelperTypeName, Compound.nil));
                optionButtonExtender = activateExtender.apply(classRef.apply(helperType, null, globals).crossCons(((Sexp)UpgradeAtoms.OptionButtonHelperFieldName).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))), null, globals);
            } else {
                optionButtonExtender = Globals.TRUE;
            }
            optionButtonExtender.forceAllSolutions();
            // TypeRes is looked up again rather than returning the local typeRes, so the result is
            // whatever binding env shows at this point.
            return env.lookupVariable(SymbolCatalog.TypeRes);
        }

        /// <summary>
        /// Label 12 continuation; arg is the result of the WlOptionTypeName comparison. A symbolic
        /// arg is rejected with UnknownErrorException because the branch needs a constant. A
        /// non-FALSE arg is the answer; FALSE triggers the VbOptionButtonTypeName comparison, whose
        /// result goes through label 11.
        /// </summary>
        public Flowable ExpandIfTrue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtoms.VbOptionButtonTypeName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 11 ends the option-button chain: after the same constant check, it returns a
        /// non-FALSE arg as is and otherwise FALSE.
        /// </summary>
        public Flowable ConditionAsValue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE) {
                return arg;
            } else {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Tests whether TypeRes's head is either a ConstructorKeyword form with at least one
        /// argument or a ConstructorDot form with exactly two arguments. Matching starts from an
        /// empty frame and only emptiness of the stream is read. On TRUE, EvaluateBody calls
        /// SetIsAStruct on TypeRes with IsAStruct(Self); on FALSE that step yields TRUE and changes
        /// nothing.
        /// </summary>
        public Flowable HasSolutions(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolCatalog.TypeRes).getHead();
            Frame frame = PairFrame.nil;
            if ((object)InterleaveSolutions(head, frame, env, globals) != (object)KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Takes matches from the ConstructorKeyword pattern first. It interleaves them with the
        /// ConstructorDot pattern, which is deferred in a label 10 promise holding the original
        /// expression and frame.
        /// </summary>
        public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable solutions = null;
            solutions = ExpandSecondArg(exp, cframe, env, globals);
            return solutions.interleave(new GenericPromise(this, 10, new object[] { exp, initialFrame, env, globals }));
        }

        /// <summary>
        /// Label 10 target; it delegates to the ConstructorDot check.
        /// </summary>
        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ExpandFunctorArgs(exp, cframe, env, globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp lacks the ConstructorDot functor, which
        /// gives the empty stream. Otherwise the argument list (the cdr) is length-checked.
        /// </summary>
        public Flowable ExpandFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ConstructorDot)) != null) {
                return CheckPairLength(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the unchanged frame only for exactly two arguments. For example, (ConstructorDot
        /// a b) matches, while (ConstructorDot a) and (ConstructorDot a b c) give the empty stream.
        /// </summary>
        public Flowable CheckPairLength(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the ConstructorKeyword functor and passes its argument list on; any other shape
        /// gives the empty stream.
        /// </summary>
        public Flowable ExpandSecondArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ConstructorKeyword)) != null) {
                return ExpandTail(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least one argument; an empty list fails. Otherwise the first argument is
        /// skipped and the rest are bound: for (ConstructorKeyword T x y), the remainder (x y) is
        /// bound.
        /// </summary>
        public Flowable ExpandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Params to the segment running from exp to the end of the list, in the frame passed
        /// in. Callers start from PairFrame.nil and test only whether the result is empty, so this
        /// binding is not read afterwards.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Label 9 continuation for the control-array test. After the constant check, a non-FALSE
        /// arg is returned; on FALSE, Name is compared with ControlArrayName and the result is
        /// routed through label 8.
        /// </summary>
        public Flowable MapIfTruthy(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Sexp)UpgradeAtoms.ControlArrayName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 8 ends the control-array OR: it returns arg when it is not FALSE, and FALSE
        /// otherwise.
        /// </summary>
        public Flowable FalseOrValue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE) {
                return arg;
            } else {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Tests the first element of Params, taken via SegmentFirst, against the pattern
        /// (AmpTypeDot (AmpId VbPrefix) (AmpId MenuTypeName)) starting from an empty frame. Returns
        /// TRUE when any match exists. EvaluateBody calls it only after finding Params non-empty.
        /// </summary>
        public Flowable HasHeadSolutions(Environment env, Globals globals) {
            Sexp first = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).getHead();
            Frame frame = PairFrame.nil;
            if ((object)ExpandWithFunctor(first, frame, env, globals) != (object)KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Checks for the AmpTypeDot functor and hands its argument list to the clause matcher.
        /// </summary>
        public Flowable ExpandWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                return ExpandEachClause(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first clause with ExpandClauseHead. For each resulting frame it continues
        /// through label 7, which requires the rest of the list to be exactly one matching clause.
        /// An empty argument list fails.
        /// </summary>
        public Flowable ExpandEachClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                return ExpandClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 7 target; the frame arrives as the flatmap argument. It succeeds only for a
        /// one-element list whose element matches ExpandFunctorHead, so a third clause makes the
        /// whole pattern fail.
        /// </summary>
        public Flowable ExpandSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return ExpandFunctorHead(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second-clause check: requires the AmpId functor and passes its arguments to
        /// MatchEmptyTail.
        /// </summary>
        public Flowable ExpandFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId)) != null) {
                return MatchEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument that is equalp to MenuTypeName and returns the frame
        /// unchanged; anything else gives the empty stream.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)UpgradeAtoms.MenuTypeName)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First-clause check: requires the AmpId functor and passes its arguments to
        /// MatchClauseTail.
        /// </summary>
        public Flowable ExpandClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId)) != null) {
                return MatchClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument equalp to VbPrefix; anything else, including extra
        /// arguments, gives the empty stream.
        /// </summary>
        public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)UpgradeAtoms.VbPrefix)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 6 continuation after IsNotSupportedType; a non-FALSE arg ends the chain with that
        /// value. On FALSE, the next test holds only when CompleteName equals NegativeOneAtom and
        /// Name contains no CharAtomDot character, and its result goes to label 5. For example,
        /// with CompleteName equal to NegativeOneAtom and a Name containing that character, this
        /// test is FALSE and label 5 moves on to the ancestors check.
        /// </summary>
        public Flowable ExpandIfNotFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                Flowable unmatched;
                if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.NegativeOneAtom).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
                    unmatched = (object)HasSecondSolutions(env, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                } else {
                    unmatched = Globals.FALSE;
                }
                return unmatched.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Returns TRUE when Name's head is a string atom containing at least one CharAtomDot
        /// character, and FALSE for names that are not strings. The search starts from an empty
        /// frame and its bindings are not kept.
        /// </summary>
        public Flowable HasSecondSolutions(Environment env, Globals globals) {
            Sexp name = env.lookupVariable(SymbolCatalog.Name).getHead();
            Frame frame = PairFrame.nil;
            if ((object)ExpandStringAtom(name, frame, env, globals) != (object)KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Values that are not string atoms fail at once; strings are turned into a list of
        /// character atoms for the segment search.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return StringToSegment(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the segment search with the whole character list as both the remaining input and
        /// the segment start.
        /// </summary>
        public Flowable StringToSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ExpandSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split point from left to right. S1 is bound to the characters consumed so
        /// far, widened in place by seg.setEnd as exp advances, and ExpandListTail checks whether
        /// the next character is CharAtomDot. On the first hit, later split points are offered
        /// lazily through a label 4 promise that restarts after the hit with the original frame.
        /// For a three-character list with CharAtomDot in the middle, the first position fails and
        /// the second matches, with S1 holding the first character and S2 the last.
        /// </summary>
        public Flowable ExpandSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable solutions = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
            while ((object)exp != (object)Compound.nil) {
                if ((object)(solutions = ExpandListTail(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                    return solutions.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only when no position matched; ExpandListTail on the empty tail returns the
            // empty stream.
            return ExpandListTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a non-empty list whose first element is equalp to CharAtomDot, then binds what
        /// follows that element.
        /// </summary>
        public Flowable ExpandListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && exp.car.equalp((Sexp)UpgradeAtoms.CharAtomDot)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the characters after the matched one, in the frame that already holds S1.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Label 5 continuation: a non-FALSE arg is kept. On FALSE, the next test is that
        /// AncestorsSupported is false for CompleteName, and its result is routed to label 3.
        /// </summary>
        public Flowable ExpandIfUnmatched(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                Flowable noAncestors = (object)env.lookupVariable(SymbolCatalog.AncestorsSupported).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                return noAncestors.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 3 continuation: on FALSE, it compares CompleteName with VbAppTypeName and routes
        /// the result to label 2; otherwise it returns arg.
        /// </summary>
        public Flowable ExpandTerm(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.VbAppTypeName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 2 continuation: on FALSE, it compares CompleteName with VbScreenTypeName and
        /// routes the result to label 1; otherwise it returns arg.
        /// </summary>
        public Flowable ExpandSubterm(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp)UpgradeAtoms.VbScreenTypeName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 1 is the last real test of the stub chain. The type counts as unmapped when
        /// IsMapping is on, Self is not from the user, and MapType in MappingTable returns null for
        /// Self and CompleteName. Each part short-circuits to FALSE, and the result goes to label
        /// 0.
        /// </summary>
        public Flowable ExpandGuard(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                Flowable unmapped;
                if ((object)env.lookupVariable(SymbolCatalog.IsMapping).getHead() != (object)Globals.FALSE) {
                    Flowable notFromUser = (object)env.lookupVariable(SymbolCatalog.IsFromUser).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    unmapped = (object)notFromUser.getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsNull).apply(MUtils.the_sexecuting(SymbolCatalog.MapType, env.lookupVariable(SymbolCatalog.MappingTable)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                } else {
                    unmapped = Globals.FALSE;
                }
                return unmapped.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 0 ends the stub chain, returning a non-FALSE arg as is and FALSE otherwise.
        /// </summary>
        public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE) {
                return arg;
            } else {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Logs LogmDatabindingBehavior through LogEwi and forces the call so the log happens
        /// before the result is built. Then returns ConstructorKeyword applied to the cached
        /// VbCompatBindingCollectionTypeName list.
        /// </summary>
        public Flowable SolveSequence(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmDatabindingBehavior).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply((UpgradeAtoms.ReservedCompound7 != null ? UpgradeAtoms.ReservedCompound7 : (UpgradeAtoms.ReservedCompound7 = new Compound((Sexp)UpgradeAtoms.VbCompatBindingCollectionTypeName, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Works in a new Environment built on env. An interface class is one whose formatted
        /// expression yields no ActiveX-to-intrinsic sources and which InterfacesManager reports as
        /// a class with an interface. For such a class, Temp receives GetUpgradedInterface(Self,
        /// CompleteName, RequiresAClass); otherwise Temp is the empty list. A null Temp falls
        /// through to ExpandRemainder, and any other value is returned as the result.
        /// </summary>
        public Flowable ExpandAndBind(Environment env, Globals globals) {
            env = new Environment(env);
            Flowable isInterfaceClass = (object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetActivexToIntrinsicSources).apply(MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(SymbolCatalog.IsAClassWithInterface, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Compound.nil), null, globals);
            env.setVariable(SymbolCatalog.Temp, (object)isInterfaceClass.getHead() == (object)Globals.FALSE ? Compound.nil : MUtils.the_sexecuting(SymbolCatalog.GetUpgradedInterface, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.RequiresAClass).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            return (object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? ExpandRemainder(env, globals) : env.lookupVariable(SymbolCatalog.Temp);
        }

        /// <summary>
        /// Second fallback, also in a new Environment. When IsMapping is on, Temp is MapType(Self,
        /// CompleteName) from MappingTable; otherwise it is the empty list. A non-null mapping is
        /// returned directly; otherwise the result is built from RenamedName and ToRes(Params).
        /// </summary>
        public Flowable ExpandRemainder(Environment env, Globals globals) {
            env = new Environment(env);
            env.setVariable(SymbolCatalog.Temp, (object)env.lookupVariable(SymbolCatalog.IsMapping).getHead() == (object)Globals.FALSE ? Compound.nil : MUtils.the_sexecuting(SymbolCatalog.MapType, env.lookupVariable(SymbolCatalog.MappingTable)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            if ((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
                // A foreign class module is a type whose left-side name (GetLeftSide of
                // CompleteName) is marked TRUE in ClassModules and differs from CurrentModuleName.
                // It must also not be a user type, according to the IsUserType value defined in
                // EvaluateBody.
                Flowable isForeignClassModule;
                if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ClassModules).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
                    Flowable otherModule = (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    if ((object)otherModule.getHead() != (object)Globals.FALSE) {
                        isForeignClassModule = (object)env.lookupVariable(SymbolCatalog.IsUserType).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    } else {
                        isForeignClassModule = Globals.FALSE;
                    }
                } else {
                    isForeignClassModule = Globals.FALSE;
                }
                if ((object)isForeignClassModule.getHead() == (object)Globals.FALSE) {
                    // Types that are not foreign go through GetInterfaceQualification, with
                    // RenamedName and the converted parameters passed as one argument.
                    return env.lookupVariable(SymbolCatalog.GetInterfaceQualification).apply(env.lookupVariable(SymbolCatalog.RenamedName).crossCons(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                } else {
                    // Foreign class modules get a ConstructorKeyword form. crossAppend splices the
                    // converted parameters after RenamedName as separate arguments instead of
                    // nesting them as one.
                    return env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(env.lookupVariable(SymbolCatalog.RenamedName).crossCons(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
                }
            } else {
                return env.lookupVariable(SymbolCatalog.Temp);
            }
        }

        /// <summary>
        /// Returns TRUE when SymbolType's head has the TypeDefinition functor. Matching starts from
        /// an empty frame, so the Def binding is not kept; EvaluateBody uses the answer to decide
        /// whether to look Module up in UserTypes.
        /// </summary>
        public Flowable HasHeadMatch(Environment env, Globals globals) {
            Sexp symbolType = env.lookupVariable(SymbolCatalog.SymbolType).getHead();
            Frame frame = PairFrame.nil;
            if ((object)ExpandHeadCheck(symbolType, frame, env, globals) != (object)KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Functor check for TypeDefinition; any argument list is accepted once the functor
        /// matches.
        /// </summary>
        public Flowable ExpandHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.TypeDefinition)) != null) {
                return ExpandHeadCdr(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the argument list as both the segment start and the remaining input.
        /// </summary>
        public Flowable ExpandHeadCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Def to all the arguments and always succeeds, so a TypeDefinition form with no
        /// arguments still matches.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Def, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Dispatches a label to its continuation; state holds what was captured when the
        /// continuation was scheduled, usually env and globals. Labels 4 and 10 are promises whose
        /// state carries the expression and frame, and label 7 receives the frame as arg. For label
        /// 4 the stored list is advanced by one with cdr, so the segment search resumes after the
        /// last match. Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result;
            switch (label) {
                case 12 :
                    result = ExpandIfTrue(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 11 :
                    result = ConditionAsValue(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 10 :
                    result = ExpandExpression(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 9 :
                    result = MapIfTruthy(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 8 :
                    result = FalseOrValue(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 7 :
                    result = ExpandSingleClause(((Compound)(state[0])), ((Frame)(object)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6 :
                    result = ExpandIfNotFalse(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 5 :
                    result = ExpandIfUnmatched(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 4 :
                    result = ExpandSegmentBody(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 3 :
                    result = ExpandTerm(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 2 :
                    result = ExpandSubterm(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 1 :
                    result = ExpandGuard(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 0 :
                    result = ReduceToFalse(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                default :
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which body apply runs; only id 0 has a body in this class.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and passes env to ClosureAtom; globals is not stored.
        /// </summary>
        public QueryRuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// For closureid 0, only an empty argument list matches: the closure's env is extended with
        /// an empty frame and EvaluateBody runs in it. A non-empty argument list fails the match.
        /// Then Callxoperator as exp yields the empty stream, any other symbol atom is returned
        /// unchanged, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable c = null;
            Flowable match = null;
            switch (closureid) {
                case 0 :
                    if ((object)args == (object)Compound.nil) {
                        match = PairFrame.nil;
                        c = EvaluateBody(env.adjoin((Frame)(object)match.getHead()), globals);
                    } else {
                        match = KStream.theEmptyStream;
                    }
                    break;
            }
            if ((object)match == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)SymbolCatalog.Callxoperator) {
                    c = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    c = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return c;
        }

        /// <summary>
        /// Builds a new closure with the same closureid bound to the given env; globals is passed
        /// as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryRuleClosure(this.closureid, env, null);
        }
    }
}
