/*
 * Implements four pattern-directed rules in one closure. apply uses closureid to pick a parser
 * that matches the argument list and returns a Frame of bindings, or the empty stream when the
 * shape does not fit. It then evaluates the rule body in env adjoined with that frame. The bodies
 * define intermediate variables in that extended environment and combine them, through functions
 * looked up by symbol, into a qualified name, a constructor or call form, or an error report. Rule
 * 2 matches its middle argument against three functor shapes, tried lazily through interleaved
 * streams whose continuations come back into call with a numeric label and a state array. When no
 * rule matches, apply falls back on exp: the empty stream for the call operator, the symbol
 * itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    
    #pragma warning disable
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    /// <summary>
    /// Serializable so the closure, with its id and captured environment, can be stored with the
    /// rest of the runtime state.
    /// </summary>
    [System.Serializable()]
    public class QueryFormClosure : ClosureAtom {
        
        /// <summary>
        /// Matches rule 3: exactly four arguments, bound in order to TypeAtom,
        /// CompleteTypeNameAtom, TypeNameAtom and ParamsAtom. Any other length returns
        /// KStream.theEmptyStream, which apply tests by reference to pick its fallback. The frame
        /// is returned as the Flowable itself, and apply reads it back with getHead.
        /// </summary>
        public Flowable ParseQuadrupleForm(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp.Length() == 4)) {
                frame = frame.addBinding(new Binding(Symbols.TypeAtom, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.CompleteTypeNameAtom, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.TypeNameAtom, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.ParamsAtom, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 3 body. NamespaceAtom is GetNativeDeclsPrjName when GenerateCsharpAtom holds FALSE,
        /// otherwise GetNativeDeclsNamespace. ResultTypeNameAtom appends the namespace, the unsafe
        /// native class name, DotAtom, StructuresClassName, DotAtom and a renamed name. The
        /// RenamingTable's GetRenamedName builds that name from the complete type name, the type
        /// name and a declaration kind: EnumDeclPlain when IsAStruct of the type is FALSE,
        /// otherwise TypeDeclPlain. forceAllSolutions runs each definition before the next
        /// statement reads it, so the order of the two definitions matters.
        /// </summary>
        public Flowable EvaluateQuadrupleForm(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Symbols.NamespaceAtom, ((ReferenceEquals(env.lookupVariable(Symbols.GenerateCsharpAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.GetNativeDeclsPrjNameAtom).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetNativeDeclsNamespaceAtom).apply(Compound.nil, null, globals))))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ResultTypeNameAtom, env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.NamespaceAtom).crossCons(env.lookupVariable(Symbols.GetUnsafeNativeClassNameAtom).apply(Compound.nil, null, globals).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.StructuresClassNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons((MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom))).apply(env.lookupVariable(Symbols.CompleteTypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((ReferenceEquals((env.lookupVariable(Symbols.IsAStructAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons(Compound.nil), null, globals)).getHead(), Globals.FALSE)? MUtils.the_sexecuting(Symbols.EnumDeclPlainAtom, env.lookupVariable(Symbols.RenamingTableAtom)) : MUtils.the_sexecuting(Symbols.TypeDeclPlainAtom, env.lookupVariable(Symbols.RenamingTableAtom))).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
            // Calls ConstructorAtom with the type name first and the ArrowRes result on the params
            // spliced in after it by crossAppend, so that result's elements become the remaining
            // arguments.
            return env.lookupVariable(Symbols.ConstructorAtom).apply(env.lookupVariable(Symbols.ResultTypeNameAtom).crossCons(env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.ParamsAtom).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches rule 2, whose arguments must be exactly (library function-expression params).
        /// LibraryNameAtom is bound here. The middle element goes through ResolveAndFlatten. The
        /// exactly-one-remaining check happens later in BindSingleArgument, through label 3 of
        /// call.
        /// </summary>
        public Flowable ExpandArgumentList(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            bool isNil = ReferenceEquals(exp, Compound.nil);
            if (!isNil) {
                frame = frame.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Fewer than two arguments fails here before any functor matching is tried.
            isNil = ReferenceEquals(exp, Compound.nil);
            if (!isNil) {
                // Each frame produced for the middle element is handed, with the arguments after
                // it, to call label 3. A single library name can therefore yield several frames.
                return ResolveAndFlatten(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 3 continuation. The condition accepts a list of exactly one element: it fails on
        /// nil and on a non-nil cdr. That element becomes ParamsAtom in the frame passed in.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.ParamsAtom, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces every frame in which the middle element matched one of the functor shapes. Each
        /// frame then gets FunctionAtom bound to that whole element through label 2.
        /// </summary>
        public Flowable ResolveAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable cframestream = null;
            cframestream = InterleaveResults(exp, cframe, env, globals);
            return cframestream.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
        }
        
        /// <summary>
        /// Label 2 continuation. FunctionAtom holds the complete functor expression, not just the
        /// identifier extracted from it, so EvaluateMainRule can query the symbol table with it.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.FunctionAtom, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// The AmpId shape is tried eagerly. The promise with label 1 defers the AmpDot and
        /// AmpDotWith shapes, which interleave merges with it. The frame is saved before the call
        /// because the promise must start from the frame as it was on entry.
        /// </summary>
        public Flowable InterleaveResults(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame savedFrame = cframe;
            Flowable results = null;
            results = CheckFifthFunctor(exp, cframe, env, globals);
            return results.interleave(new GenericPromise(this, 1, exp, savedFrame, env, globals));
        }
        
        /// <summary>
        /// Label 0 target, the last alternative tried: the AmpDotWith shape.
        /// </summary>
        public Flowable ResolveFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckFunctorForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 1 target: the AmpDot shape.
        /// </summary>
        public Flowable DispatchFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckThirdFunctor(exp, cframe, env, globals);
        }
        
        public Flowable CheckFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is used as a compound whose cdr
            // holds the functor's arguments. Null means the functor is not AmpDotWith.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotWithAtom)) != null) {
                return ParseFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpDotWith must have exactly one argument, and that argument must itself be an AmpId
        /// form.
        /// </summary>
        public Flowable ParseFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))) {
                return CheckSecondFunctor(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Inner AmpId check for the AmpDotWith shape. For example, (AmpDotWith (AmpId x)) ends
        /// with IdNameAtom bound to x.
        /// </summary>
        public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom)) != null) {
                return BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument under AmpId; it becomes IdNameAtom.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.IdNameAtom, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpDot shape: (AmpDot left (AmpId x)), with LeftAtom bound to left and IdNameAtom bound
        /// to x.
        /// </summary>
        public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotAtom)) != null) {
                return ParseThirdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument of AmpDot is bound to LeftAtom before the second is examined. If a
        /// later check fails, the method returns the empty stream and the extended frame is
        /// discarded.
        /// </summary>
        public Flowable ParseThirdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool failed = ReferenceEquals(exp, Compound.nil);
            if (!failed) {
                cframe = cframe.addBinding(new Binding(Symbols.LeftAtom, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // After left, exactly one more argument must remain. It is checked for AmpId in
            // CheckFourthFunctor.
            failed = (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil));
            if (!failed) {
                return CheckFourthFunctor(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the second AmpDot argument to be an AmpId form.
        /// </summary>
        public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom)) != null) {
                return BindFourthArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the identifier inside the AmpDot form's AmpId to IdNameAtom.
        /// </summary>
        public Flowable BindFourthArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.IdNameAtom, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Direct AmpId shape, the first alternative tried: (AmpId x) binds IdNameAtom to x.
        /// </summary>
        public Flowable CheckFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom)) != null) {
                return BindFifthArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same exactly-one-argument rule as the other AmpId binders.
        /// </summary>
        public Flowable BindFifthArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.IdNameAtom, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 2 body. It first calls AddDefaultSafeNativeDeclaration only when
        /// UpgradingSpecialNativeMethod is FALSE; the double negation yields TRUE, a no-op,
        /// otherwise. The arguments are library name, module, identifier, inner type, argument info
        /// and relocated arguments, with module, type and argument info taken from the SymbolTable
        /// for FunctionAtom. It then defines NewLibraryNameAtom as LibraryName passed through
        /// ReplaceNotSupportedChars with UnderscoreCharAtom. ResultFunReferenceAtom is then
        /// ArrowRes of the function when FactorizeNativeDeclarations is FALSE, otherwise
        /// BuildAlternativeRule. NewLibraryNameAtom must be defined first because
        /// BuildAlternativeRule reads it.
        /// </summary>
        public Flowable EvaluateMainRule(Environment env, Globals globals) {
            (ReferenceEquals((ReferenceEquals(env.lookupVariable(Symbols.UpgradingSpecialNativeMethodAtom).getHead(), Globals.FALSE) ? Globals.TRUE : Globals.FALSE).getHead(), Globals.FALSE) ? Globals.TRUE : env.lookupVariable(Symbols.AddDefaultSafeNativeDeclarationAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons((MUtils.the_sexecuting(Symbols.GetModuleAtom, env.lookupVariable(Symbols.SymbolTableAtom))).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdNameAtom).crossCons(env.lookupVariable(Symbols.GetInnerTypeAtom).apply((MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom))).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons((MUtils.the_sexecuting(Symbols.GetArgumentsInfoAtom, env.lookupVariable(Symbols.SymbolTableAtom))).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.RelocateArgumentsAtom).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(env.lookupVariable(Symbols.ParamsAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.NewLibraryNameAtom, env.lookupVariable(Symbols.ReplaceNotSupportedCharsAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.UnderscoreCharAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ResultFunReferenceAtom, ((ReferenceEquals(env.lookupVariable(Symbols.FactorizeNativeDeclarationsAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(Compound.nil), null, globals) : BuildAlternativeRule(env, globals))))).forceAllSolutions();
            // Builds a call to the chosen reference. The argument list is
            // CheckArgsForGenericStruct(library, id, function, params) when
            // UpgradingSpecialNativeMethod is FALSE, otherwise ForceArgTypes(function, params),
            // spliced in by crossAppend.
            return env.lookupVariable(Symbols.CallAtom).apply(env.lookupVariable(Symbols.ResultFunReferenceAtom).crossCons((ReferenceEquals(env.lookupVariable(Symbols.UpgradingSpecialNativeMethodAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.CheckArgsForGenericStructAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.IdNameAtom).crossCons(env.lookupVariable(Symbols.FunctionAtom).crossCons(env.lookupVariable(Symbols.ParamsAtom).crossCons(Compound.nil)))), null, globals) : env.lookupVariable(Symbols.ForceArgTypesAtom).apply(env.lookupVariable(Symbols.FunctionAtom).crossCons(env.lookupVariable(Symbols.ParamsAtom).crossCons(Compound.nil)), null, globals)).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Builds a dotted function name from the namespace (chosen as in the other rules), a class
        /// name and a segment. The class name is the safe native class name when
        /// UpgradingSpecialNativeMethod is FALSE, otherwise the unsafe one. The segment is DotAtom,
        /// FixLibraryName of NewLibraryNameAtom and DotAtom, joined by an inner StringAppend.
        /// IdNameAtom comes last. It defines NamespaceAtom and ResultFunNameAtom in the environment
        /// passed in, which EvaluateMainRule also uses.
        /// </summary>
        public Flowable BuildAlternativeRule(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Symbols.NamespaceAtom, ((ReferenceEquals(env.lookupVariable(Symbols.GenerateCsharpAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.GetNativeDeclsPrjNameAtom).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetNativeDeclsNamespaceAtom).apply(Compound.nil, null, globals))))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ResultFunNameAtom, env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.NamespaceAtom).crossCons((ReferenceEquals(env.lookupVariable(Symbols.UpgradingSpecialNativeMethodAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.GetSafeNativeClassNameAtom).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetUnsafeNativeClassNameAtom).apply(Compound.nil, null, globals)).crossCons(env.lookupVariable(Symbols.StringAppendAtom).apply(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.FixLibraryNameAtom).apply(env.lookupVariable(Symbols.NewLibraryNameAtom).crossCons(Compound.nil), null, globals).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.IdNameAtom).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
            // Wraps the assembled name with IdAtom, so the caller receives an identifier form and
            // not a bare string.
            return env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.ResultFunNameAtom).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matches rule 1: exactly three arguments. Only the middle one is kept, as FunctionAtom;
        /// the first and third are skipped.
        /// </summary>
        public Flowable ParseThreePartForm(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp.Length() == 3)) {
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.FunctionAtom, (Flowable)exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1 body. It reports ConvertMethodErrorAtom with the function to the console, running
        /// the report for effect, and returns the empty compound as the rule's result.
        /// </summary>
        public Flowable EmitSingleResult(Environment env, Globals globals) {
            env.lookupVariable(Symbols.ReportErrorToConsoleAtom).apply(((Sexp)NativeDeclarationAtoms.ConvertMethodErrorAtom).crossCons(env.lookupVariable(Symbols.FunctionAtom).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return Compound.nil;
        }
        
        /// <summary>
        /// Matches rule 0: exactly two arguments, and the first must pass AMHelper.isType as a
        /// VbIdentifier. They bind TheIdAtom and ConstNameAtom. A wrong length and a failed type
        /// test both return the empty stream.
        /// </summary>
        public Flowable ParseTypedPairForm(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            bool condition = !((exp.Length() == 2));
            if (!condition) {
                // condition is reused here: after the length check passes, it takes the type
                // test's result.
                condition = AMHelper.isType(Symbols.VbIdentifierAtom, exp.car, env, globals);
                if (!condition) {
                    return KStream.theEmptyStream;
                }
                else {
                    frame = frame.addBinding(new Binding(Symbols.TheIdAtom, (Flowable)exp.car));
                    exp = exp.cdr;
                    frame = frame.addBinding(new Binding(Symbols.ConstNameAtom, (Flowable)exp.car));
                    exp = exp.cdr;
                    return frame;
                }
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0 body. ConstCompleteNameAtom is the SymbolTable's complete name for TheId. The
        /// nested ternaries produce TRUE only when ProcessingTypeDeclName does not equal
        /// EmptyStringAtom and IsNativeType accepts CurrentModuleName, DotAtom and that declaration
        /// name appended. In that case ResultConstNameAtom is just the renamed name from
        /// GetRenamedName(complete name, const name, ConstAtom). Otherwise it is prefixed with
        /// namespace, unsafe native class name, DotAtom, StructuresClassName and DotAtom, as in
        /// rule 3.
        /// </summary>
        public Flowable EvaluateTypedForm(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Symbols.NamespaceAtom, ((ReferenceEquals(env.lookupVariable(Symbols.GenerateCsharpAtom).getHead(), Globals.FALSE)? env.lookupVariable(Symbols.GetNativeDeclsPrjNameAtom).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetNativeDeclsNamespaceAtom).apply(Compound.nil, null, globals))))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ConstCompleteNameAtom, (MUtils.the_sexecuting(Symbols.GetCompleteNameAtom, env.lookupVariable(Symbols.SymbolTableAtom))).apply(env.lookupVariable(Symbols.TheIdAtom).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ResultConstNameAtom, (ReferenceEquals((ReferenceEquals((ReferenceEquals((env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ProcessingTypeDeclNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.EmptyStringAtom).crossCons(Compound.nil)), null, globals)).getHead(), Globals.FALSE)? Globals.TRUE : Globals.FALSE).getHead(), Globals.FALSE) ? Globals.FALSE : env.lookupVariable(Symbols.IsNativeTypeAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.CurrentModuleNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.ProcessingTypeDeclNameAtom).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)).getHead(), Globals.FALSE) ? env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.NamespaceAtom).crossCons(env.lookupVariable(Symbols.GetUnsafeNativeClassNameAtom).apply(Compound.nil, null, globals).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.StructuresClassNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons((MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom))).apply(env.lookupVariable(Symbols.ConstCompleteNameAtom).crossCons(env.lookupVariable(Symbols.ConstNameAtom).crossCons((MUtils.the_sexecuting(Symbols.ConstAtom, env.lookupVariable(Symbols.RenamingTableAtom))).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))))), null, globals) : (MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom))).apply(env.lookupVariable(Symbols.ConstCompleteNameAtom).crossCons(env.lookupVariable(Symbols.ConstNameAtom).crossCons((MUtils.the_sexecuting(Symbols.ConstAtom, env.lookupVariable(Symbols.RenamingTableAtom))).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
            // Returns the constant's name wrapped by IdAtom, like BuildAlternativeRule.
            return env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.ResultConstNameAtom).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for the stream callbacks built above. state holds whatever the
        /// GenericInternalFunction or GenericPromise captured, in constructor order. Labels 1 to 3
        /// read their expression, frame or list, environment and globals from it. Label 4 reads
        /// only globals. Labels 2 to 4 take their frame from arg. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 4:
                    // The frame is adjoined to this closure's own env field, not to a captured
                    // environment. The result is kept in the static InternalFunction.addjoinresult
                    // before EvaluateMainRule runs in it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = EvaluateMainRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    result = BindSingleArgument(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    result = AddExpressionBinding(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Tries the AmpDot shape and lazily interleaves the AmpDotWith shape (label 0)
                    // with it, all from the same saved frame.
                    result = DispatchFunctorEntry(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 0, ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))));
                    break;
                case 0:
                    result = ResolveFunctorEntry(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the rule apply runs: 3 quadruple form, 2 native call, 1 three-part error form, 0
        /// typed constant.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only the environment goes to the base class.
        /// </summary>
        public QueryFormClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// An argument list that fits the rule leaves tempResult non-empty, and the rule body's
        /// result is returned. When parsing gives the empty stream, the block after the switch
        /// chooses the result from exp. An id outside 0 to 3 leaves tempResult and result null, so
        /// null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tempResult = null;
            switch (closureid) {
                case 3:
                    tempResult = ParseQuadrupleForm(args, env, globals);
                    {
                        bool isEmpty = ReferenceEquals(tempResult, KStream.theEmptyStream);
                        if (!isEmpty) {
                            result = EvaluateQuadrupleForm(env.adjoin(((Frame)(tempResult.getHead()))), globals);
                        }
                    }
                    break;
                case 2:
                    tempResult = ExpandArgumentList(args, env, globals);
                    {
                        bool isEmpty = ReferenceEquals(tempResult, KStream.theEmptyStream);
                        if (!isEmpty) {
                            // Without the call operator only the first matching frame is
                            // evaluated. With it, every frame is evaluated through label 4 and the
                            // results are flattened into one stream.
                            if (!ReferenceEquals(exp, Symbols.CallXOperatorAtom)) {
                                result = EvaluateMainRule(env.adjoin(((Frame)(tempResult.getHead()))), globals);
                            }
                            else {
                                result = tempResult.flatmap(new GenericInternalFunction(this, 4, globals));
                            }
                        }
                    }
                    break;
                case 1:
                    tempResult = ParseThreePartForm(args, env, globals);
                    {
                        bool isEmpty = ReferenceEquals(tempResult, KStream.theEmptyStream);
                        if (!isEmpty) {
                            result = EmitSingleResult(env.adjoin(((Frame)(tempResult.getHead()))), globals);
                        }
                    }
                    break;
                case 0:
                    tempResult = ParseTypedPairForm(args, env, globals);
                    {
                        bool isEmpty = ReferenceEquals(tempResult, KStream.theEmptyStream);
                        if (!isEmpty) {
                            result = EvaluateTypedForm(env.adjoin(((Frame)(tempResult.getHead()))), globals);
                        }
                    }
                    break;
            }
            {
                // Runs after every case, so each rule shares one fallback for an argument list
                // that did not match.
                bool isEmpty = ReferenceEquals(tempResult, KStream.theEmptyStream);
                if (isEmpty) {
                    // Under the call operator, no match means no solutions rather than an error.
                    if (ReferenceEquals(exp, Symbols.CallXOperatorAtom)) {
                        result = KStream.theEmptyStream;
                    }
                    else if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Anything other than the call operator or a symbol is outside what these
                        // rules accept, so an OutOfTheLanguageException carries the offending exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps the rule id and binds the new environment; globals is passed as null
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryFormClosure(this.closureid, env, null);
        }
    }
}
