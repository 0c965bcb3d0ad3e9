/*
 * Implements six closures of the VB upgrade rules in one class, and closureid picks which body
 * apply runs. Closure 3 handles a sub: it binds the argument list as a segment, then ExecuteBody
 * rewrites argument and return types and records startup, default-member, ActiveX, native-library
 * and access data before it adds the sub to SymbolTable. Closure 5 walks an argument segment for
 * (AmpArg ...) elements typed with a VbUserType and can mark those types public, while closure 4
 * returns its single argument. Closure 2 builds renaming data, and closures 0 and 1 fill
 * RenamedName and SubSignature lazily. Match steps return a frame or KStream.theEmptyStream, and
 * call resumes numbered continuations frame by frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
	/// <summary>
	/// A serializable closure atom whose behaviour depends only on closureid. The environment it
	/// captures is the env field of ClosureAtom, and apply and cases 13 and 16 of call adjoin match
	/// frames onto it. Booleans are atoms compared by reference with Globals.FALSE, so any head
	/// other than FALSE counts as true.
	/// </summary>
	[System.Serializable] public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Match step of closure 3. It starts from an empty PairFrame and only adds a binding, so
		/// it never returns the empty stream, and apply always goes on to ExecuteBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateTopLevel (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment (exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds ParamsFromDeclare to a SegmentAtom that runs from exp to the end of the list
		/// (Compound.nil as the end). It returns the extended frame, which apply treats as the one
		/// match. DefineTerms and the SegmentLength test in ExecuteBody read this segment by
		/// position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ParamsFromDeclare, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 3, run in an environment that holds ParamsFromDeclare and lets it look
		/// up Name, Type, Args, Modifiers and CurrentModuleName. Each statement is forced with
		/// forceAllSolutions and its value dropped, so only the variable and table updates matter.
		/// The steps must keep this order because later ones read variables that earlier ones set.
		/// The method's value is the result of clearing CurrentSub.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Replaces Args with CorrectArgTypes applied to the project name, module name, Name,
			// the Implements string that InterfacesManager builds from Name and Context, and the
			// old Args. The statements that follow define AliasNameFromDeclare and
			// LibraryNameFromDeclare as empty segments. DefineTerms overwrites them only when
			// EqualsKey finds the SegmentLength of ParamsFromDeclare equal to TwoValue; otherwise
			// the ternary yields TRUE and nothing changes.
			env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.CorrectArgTypes).apply(env.lookupVariable(MigrationSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetImplementsString, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Context).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AliasNameFromDeclare, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LibraryNameFromDeclare, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.EqualsKey).apply(env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.ParamsFromDeclare).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.TwoValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:DefineTerms (env,globals)).forceAllSolutions();
			// CheckCaseSensitiveName runs with no arguments and its result is dropped.
			// ProcessNativeArgs is then defined twice in this environment, first as closure 4 and
			// then as closure 5. CheckRemaining and ApplyPredicate reach these closures only
			// through that variable, so the definitions must come before those calls.
			env.lookupVariable(MigrationSymbols.CheckCaseSensitiveName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ProcessNativeArgs, new SpecialFormClosure2(4, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ProcessNativeArgs, new SpecialFormClosure2(5, env, globals))).forceAllSolutions();
			// From here until the last statement of the method, CurrentSub refers to Self.
			env.setVariable(MigrationSymbols.CurrentSub, env.lookupVariable(MigrationSymbols.Self)).forceAllSolutions();
			// startupCheck becomes TRUE only when Name equals VbUpgradeAtoms.MainName,
			// LoadingUserSkeletons is set, DefiningAClass is not set, and Gethash finds nothing
			// for CurrentModuleName in GlobalClasses. Each failed test assigns FALSE at once, and
			// the later lookups are skipped. When the result is TRUE, the statement after the if
			// passes GetProject() and CurrentModuleName to the set-startup-module function.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable startupCheck;
			if(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.MainName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				if(env.lookupVariable(MigrationSymbols.LoadingUserSkeletons).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					// Negation is written as a ternary: a non-FALSE DefiningAClass gives FALSE,
					// and anything else gives TRUE. Every negated test in this class uses this
					// shape.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDefiningAClass = env.lookupVariable(MigrationSymbols.DefiningAClass).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					startupCheck = (object)notDefiningAClass.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Gethash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.GlobalClasses).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				} else  startupCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  startupCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)startupCheck.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(MigrationSymbols.QualaraProjectInfoSetStartupModule).apply(env.lookupVariable(MigrationSymbols.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// CurrentSubName takes Name here. Unlike CurrentSub, it is not cleared when the method
			// ends.
			env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name)).forceAllSolutions();
			// MUtils.the_sexecuting selects the CheckImplementingMemberToPreprocess method of the
			// InterfacesManager object, and Name is its only argument. The result is dropped.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.CheckImplementingMemberToPreprocess, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// isDefaultMember is TRUE when the IsDefault segment is not empty. The next statement
			// then calls Puthash to store Name under CurrentModuleName in DefaultProperties, but
			// only when GetDefaultPropAllSources returns null for the module. A module that
			// already reports a default property is left as it is.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isDefaultMember = env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.IsDefault).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((object)isDefaultMember.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:(object)env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.GetDefaultPropAllSources).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.DefaultProperties).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// After AddDeclsToInterfaceInfo receives Self, TypeResult and ArgsResult are defined
			// from Type and Args. The rewrites below change only these two variables, so the
			// ActiveX and OLE color tests still compare the original Type. When
			// ApplyCodeImprovements is set, CsharpPreprocessOptionalArgs is applied to Args, not
			// to ArgsResult, and its value is dropped.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddDeclsToInterfaceInfo, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeResult, env.lookupVariable(MigrationSymbols.Type))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.Args))).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.ApplyCodeImprovements).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(MigrationSymbols.CsharpPreprocessOptionalArgs).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// activexExtender is TRUE when Type equals a segment that holds AmpVoid(),
			// ProcessingActivex is set, TypeExtendsVbControlExtender holds for the module, and
			// IsVb6ActivexToInstrinsic does not. The statement after the ifs flatmaps this value
			// through case 15 (ReduceConditional), which ORs it with a second test that has no
			// void requirement. AppendResult runs only when the combined value is not FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activexExtender;
			// Type is compared with the Segment of AmpVoid(), not with the bare AmpVoid() value.
			if(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpVoid).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				if(env.lookupVariable(MigrationSymbols.ProcessingActivex).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					if(env.lookupVariable(MigrationSymbols.TypeExtendsVbControlExtender).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						// A non-FALSE IsVb6ActivexToInstrinsic result makes the test FALSE. All
						// three ActiveX conditions in this class negate it the same way.
						activexExtender = env.lookupVariable(MigrationSymbols.IsVb6ActivexToInstrinsic).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					} else  activexExtender = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else  activexExtender = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  activexExtender = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)activexExtender.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[] { env,globals	})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:AppendResult (env,globals)).forceAllSolutions();
			// The argument list (OleColorName) for AmpType is built on first use and stored in the
			// static VbUpgradeAtoms.CachedCompound13. Every later run, by any instance, reuses
			// that same Compound.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound oleColorArgs;
			if((object)VbUpgradeAtoms.CachedCompound13 != null){
				oleColorArgs = VbUpgradeAtoms.CachedCompound13;
			} else {
				oleColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OleColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbUpgradeAtoms.CachedCompound13 = oleColorArgs;
			}
			// oleColorCheck is TRUE when Type equals the segment of AmpType(OleColorName),
			// ProcessingActivex is set, the module does not extend the VB control extender, and
			// IsVb6ActivexToInstrinsic is FALSE for it. In that case the statement after the ifs
			// replaces TypeResult with AmpUint32(). Otherwise TypeResult keeps its value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oleColorCheck;
			if(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpType).apply(oleColorArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				if(env.lookupVariable(MigrationSymbols.ProcessingActivex).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notExtender = env.lookupVariable(MigrationSymbols.TypeExtendsVbControlExtender).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					if(notExtender.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						oleColorCheck = env.lookupVariable(MigrationSymbols.IsVb6ActivexToInstrinsic).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					} else  oleColorCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else  oleColorCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  oleColorCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)oleColorCheck.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.setVariable(MigrationSymbols.TypeResult, env.lookupVariable(MigrationSymbols.AmpUint32).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// ReviewDeftypes receives TypeResult together with Name, and its result becomes the
			// new TypeResult. Because this runs after the OLE color step, it sees AmpUint32() when
			// that replacement happened.
			env.setVariable(MigrationSymbols.TypeResult, env.lookupVariable(MigrationSymbols.ReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.TypeResult).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// SegReviewDeftypes rewrites ArgsResult without Name. The statement after it runs
			// RecordMatch only when ProcessingActivex is set; otherwise it yields Compound.nil.
			env.setVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.SegReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.ProcessingActivex).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:RecordMatch (env,globals)).forceAllSolutions();
			// Unlike the other calls here, ArgsResult is joined with crossAppend instead of
			// crossCons. Its contents are appended to the argument list of
			// ChangeDefaultValuesOptionalParams rather than passed as one element.
			env.setVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.ChangeDefaultValuesOptionalParams).apply(env.lookupVariable(MigrationSymbols.ArgsResult).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Stores the access level that GetAccessLevel derives from Modifiers in SymbolTable,
			// under CurrentModuleName and Name. The statement after it calls CheckRemaining only
			// when SegmentIncludes finds AmpNative() in Modifiers; otherwise it yields TRUE.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.StoreAccessModifier, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.AmpNative).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:CheckRemaining (env,globals)).forceAllSolutions();
			// Adds the sub to SymbolTable with Name, TypeResult after ReduceTypeDots, the final
			// ArgsResult, and Modifiers. This call must come after every rewrite of TypeResult and
			// ArgsResult above, or the table would receive the earlier forms.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalSub, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// Resets CurrentSub to nil. The setVariable result is the value of closure 3.
			return env.setVariable(MigrationSymbols.CurrentSub, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Native branch of ExecuteBody. hasLibrary is TRUE when LibraryNameFromDeclare is not an
		/// empty segment, which only happens after DefineTerms has run. RegisterNativeMethod then
		/// receives Name, followed by AliasNameFromDeclare appended to a list that holds
		/// SegmentFirst of LibraryNameFromDeclare.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckRemaining (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasLibrary = env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.LibraryNameFromDeclare).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((object)hasLibrary.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(MigrationSymbols.RegisterNativeMethod).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.AliasNameFromDeclare).crossAppend(env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.LibraryNameFromDeclare).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// Applies ProcessNativeArgs to Args, the list as set by CorrectArgTypes, not to
			// ArgsResult. ExecuteBody drops this value, so only the effects of the call matter.
			return env.lookupVariable(MigrationSymbols.ProcessNativeArgs).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// ActiveX branch of ExecuteBody. It defines VariantActivex from AmpVariant() and calls the
		/// value's SetInActivexLib method with the list (TRUE). ChangeElement then replaces
		/// AmpVariant() with VariantActivex in ArgsResult and TypeResult, so both lists hold the
		/// same VariantActivex value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RecordMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.VariantActivex, env.lookupVariable(MigrationSymbols.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setInActivexLib = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetInActivexLib, env.lookupVariable(MigrationSymbols.VariantActivex));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activexLibArgs;
			// The (TRUE) argument list is cached in the static CachedCompound16 on first use, in
			// the same lazy way as CachedCompound13.
			if((object)VbUpgradeAtoms.CachedCompound16 != null){
				activexLibArgs = VbUpgradeAtoms.CachedCompound16;
			} else {
				activexLibArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbUpgradeAtoms.CachedCompound16 = activexLibArgs;
			}
			setInActivexLib.apply(activexLibArgs, null, globals).forceAllSolutions();
			// ChangeElement receives the list, the AmpVariant() value to look for, and
			// VariantActivex as the replacement. AmpVariant() is called again here instead of
			// reusing VariantActivex.
			env.setVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.ChangeElement).apply(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(env.lookupVariable(MigrationSymbols.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.VariantActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// The TypeResult update is returned, and ExecuteBody forces it. The ArgsResult update
			// was already forced on the line before.
			return env.setVariable(MigrationSymbols.TypeResult, env.lookupVariable(MigrationSymbols.ChangeElement).apply(env.lookupVariable(MigrationSymbols.TypeResult).crossCons(env.lookupVariable(MigrationSymbols.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.VariantActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A symbolic arg cannot be compared with FALSE by reference, so evaluation stops with
			// UnknownErrorException. Every continuation that tests arg starts with this guard.
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Only FALSE from the first test leads to the second test. Any other constant already
			// decides the OR.
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable activexCheck;
				if(env.lookupVariable(MigrationSymbols.ProcessingActivex).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notExtender = env.lookupVariable(MigrationSymbols.TypeExtendsVbControlExtender).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					if(notExtender.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						activexCheck = env.lookupVariable(MigrationSymbols.IsVb6ActivexToInstrinsic).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					} else  activexCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else  activexCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The value of the second test passes through case 14, which keeps FALSE and
				// passes any other constant on.
				return activexCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[] { env,globals	}));
			} else  return arg;
		}
		/// <summary>
		/// Continuation 14 ends the OR chain: FALSE stays FALSE and any other constant passes
		/// through, so the chain's value is the last operand evaluated. SelectArgument,
		/// SelectOrDefault, SelectNonFalse and ReduceNegation have the same body for cases 6, 4, 2
		/// and 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SelectConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  return arg;
		}
		/// <summary>
		/// Runs when the combined ActiveX test is true. SetMappingOleColor receives
		/// CurrentModuleName, Name, RenamesToName() and the current ArgsResult. Only after that
		/// does ChangeArgsOleColor replace ArgsResult, so the mapping records the arguments as they
		/// were before the OLE color change.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AppendResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(MigrationSymbols.SetMappingOleColor).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.RenamesToName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			return env.setVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.ChangeArgsOleColor).apply(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Match entry for closure 5, which needs exactly one argument. For Compound.nil, or for a
		/// list that has a second element, the condition is true and the empty stream is returned,
		/// so apply uses its fallback. For (S), matching continues on S with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandFirstExpression (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else  return ExpandExpression (exp.car,cframe,env,globals);
		}
		/// <summary>
		/// Matches the argument as a segment atom. Case 12 (BindDatum) then adds a Params binding
		/// for the argument itself to each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = ExpandSegmentAtom (exp,cframe,env,globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[] { exp,env,globals	}));
		}
		/// <summary>
		/// Continuation 12 binds Params to the whole argument, on top of the frame built by the
		/// segment match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindDatum (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Params, exp));
			return cframe;
		}
		/// <summary>
		/// Only a SegmentAtom argument can match, and its segmentValue() list is searched. Any
		/// other argument, including a plain Compound, yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegmentAtom (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ExpandSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(),cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with both the current position and the segment start at the head of the
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExpandSequence (exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Looks for an element that ExpandHead accepts. It binds S1 to the elements before that
		/// element, and the continuations bind TheArg and S2. At the first position that yields
		/// frames, it returns them interleaved with a promise for case 11, which resumes the scan
		/// one element later. Every matching position therefore becomes a solution. Example: in (a
		/// X b) with only X matching, S1 holds a, TheArg is X and S2 holds b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// privateCFrame keeps the frame from before S1 was bound. The resumed scan in case 11
			// binds a new S1 instead of stacking a second binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame privateCFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// probeSeg is a mutable SegmentAtom that runs from iseg to the current position. It is
			// bound to S1 once and moved with setEnd. The method returns at the first matching
			// position, so the segment in the returned frames does not move again.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom probeSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, probeSeg));
			while(exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// Only the exact KStream.theEmptyStream object, compared by reference, means that
				// nothing matched at this position.
				if((object)(result = ExpandHead (exp,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,new object[] { exp,iseg,privateCFrame,env,globals	}));
				}
				// Moving to the next element also moves the end of S1, so the prefix grows by the
				// element just rejected.
				exp = exp.cdr;
				probeSeg.setEnd(exp);
			}
			// After the loop, exp is Compound.nil, so this ExpandHead call returns the empty
			// stream. A list with no matching element makes the whole match fail.
			return ExpandHead (exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries the element at exp with ExpandItem. For each frame found, case 10 binds S2 to the
		/// elements after it. Compound.nil yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return ExpandItem (exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[] { exp.cdr,env,globals	}));
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through case 10 with the frame from the element match, and exp set to the
		/// elements after the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTailSegment (exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2 to a SegmentAtom from exp to the end of the list. For (a X b) after X it holds
		/// b; after the last element it is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTailSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches the inner structure of the element with MatchItem. Case 9 then binds TheArg to
		/// the whole element, so ApplyPredicate can put it back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchItem (exp,cframe,env,globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[] { exp,env,globals	}));
		}
		/// <summary>
		/// Continuation 9 binds TheArg to the element exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheArg, exp));
			return cframe;
		}
		/// <summary>
		/// The element must be a compound whose functor is AmpArg, since wfeFunctorCheckExpression
		/// returns null otherwise. The parts after the functor are matched by ExpandItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpArg)) != (object)null){
				return ExpandItems (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandItems (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExpandItemsSegment (exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes a leading run of (AmpByval) markers, binds IsByval to a SegmentAtom over that
		/// run, and passes the rest to MatchTypedPair. Example: for ((AmpByval) T x) the marker is
		/// consumed and (T x) must start with a VbUserType; for (T x) the run is empty. When a
		/// marker match yields more than one frame, each frame continues through case 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandItemsSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame privateCFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom probeSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// IsByval is added to cframe, and MatchTypedPair receives cframe, not privateCFrame,
			// so the binding appears in every result. Each setEnd call widens the bound segment as
			// more markers are consumed.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.IsByval, probeSeg));
			while(exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// The first element that is not a bare (AmpByval) form ends the run. The list from
				// that element onward goes to MatchTypedPair.
				if((object)(result = MatchPattern (exp.car,privateCFrame,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					exp = exp.cdr;
					// A single frame is taken over and the loop goes on. Otherwise case 8 resumes
					// the run for each frame, starting at the element after the marker.
					if(result.isSingletonStream()){
						privateCFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
					} else  return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[] { exp,iseg,env,globals	}));
				} else  return MatchTypedPair (exp,cframe,env,globals);
				probeSeg.setEnd(exp);
			}
			// Reached when every element was a marker. MatchTypedPair then receives Compound.nil,
			// whose length is not 2, so the match fails.
			return MatchTypedPair (exp,cframe,env,globals);
		}
		/// <summary>
		/// Pattern for one element of the run; only the bare AmpByval form is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchTerminal (exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts exactly two elements, where AMHelper.isType reports the first one as a
		/// VbUserType, and binds that first element as TheType. The second element is allowed but
		/// not bound. A list of any other length, such as (T) or (T x y), or a first element of
		/// another type, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTypedPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2){
				if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals)){
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheType, exp.car));
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;
				}
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a compound with functor AmpByval, and MatchNilTail then requires nothing after
		/// the functor. So (AmpByval) matches and (AmpByval y) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTerminal (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpByval)) != (object)null){
				return MatchNilTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only for Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNilTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 5 after a match, with S1, TheArg, S2, IsByval, TheType and Params in
		/// env. When GenerateCsharp is set and Modifiers lacks AmpPublic(), it adds
		/// CurrentModuleName + DotSeparator + GetStr() of TheType to the SymbolTable's types forced
		/// to public. A member with AmpPublic, or a run without GenerateCsharp, records nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyPredicate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable forcePublic;
			// GenerateCsharp is tested first; when it is FALSE, Modifiers are not examined.
			if(env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				forcePublic = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.AmpPublic).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else  forcePublic = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)forcePublic.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddTypeForcedToPublic, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetStr, env.lookupVariable(MigrationSymbols.TheType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Rebuilds the segment. ProcessNativeArgs is applied to S1 and to S2, and both results
			// are appended around the unchanged TheArg. Elements before and after TheArg therefore
			// go through the same handling.
			return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ProcessNativeArgs).apply(env.lookupVariable(MigrationSymbols.S1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(MigrationSymbols.TheArg).crossCons(env.lookupVariable(MigrationSymbols.ProcessNativeArgs).apply(env.lookupVariable(MigrationSymbols.S2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Match step of closure 4, which needs exactly one argument and binds it as Params. No
		/// argument, or two or more, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleton (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Params, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Closure 4 returns its argument unchanged: applied to (S), it yields S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReturnBound (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(MigrationSymbols.Params);
		}
		/// <summary>
		/// Runs only when the SegmentLength of ParamsFromDeclare equals TwoValue. It replaces the
		/// empty defaults set in ExecuteBody with values that SegmentRef takes from
		/// ParamsFromDeclare.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DefineTerms (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The element at ZeroValue is wrapped by Segment before it becomes
			// LibraryNameFromDeclare, and CheckRemaining later reads it with SegmentFirst.
			env.setVariable(MigrationSymbols.LibraryNameFromDeclare, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.SegmentRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ZeroValue).crossCons(env.lookupVariable(MigrationSymbols.ParamsFromDeclare).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The element at OneValue becomes AliasNameFromDeclare without the Segment wrapper.
			// CheckRemaining appends it after Name with crossAppend.
			return env.setVariable(MigrationSymbols.AliasNameFromDeclare, env.lookupVariable(MigrationSymbols.SegmentRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OneValue).crossCons(env.lookupVariable(MigrationSymbols.ParamsFromDeclare).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Body of closure 2, which accepts only an empty argument list. It works out the C# name
		/// (CsRenamedName), an optional parser rename (ParserRename) and an extensibility rename.
		/// It passes them, with Context and the qualified name CurrentModuleName + DotSeparator +
		/// Name, to the RenamingTable's AddRenaming, and returns that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessDefinition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.CsRenamedName, env.lookupVariable(MigrationSymbols.Name))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TmpName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.CheckDeclCsName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// CsRenamedName starts as Name. The RenamingTable's CheckDeclCsName, given Self and
			// Modifiers, yields TmpName, which replaces CsRenamedName only when it is not null and
			// not equal to VbUpgradeAtoms.EmptyString. ParserRename is then defined from
			// ResolveTerm.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpNameNotNull = env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.TmpName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpNameUsable;
			if(tmpNameNotNull.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				tmpNameUsable = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TmpName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.EmptyString).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else  tmpNameUsable = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)tmpNameUsable.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(MigrationSymbols.CsRenamedName, env.lookupVariable(MigrationSymbols.TmpName))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ParserRename, ResolveTerm (env,globals))).forceAllSolutions();
			// When IsMigratingUsercontrol is set and the chain below gives a non-FALSE value,
			// ParserRename is cleared to nil. Without user-control migration, it keeps the value
			// from ResolveTerm.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable userControlConflict;
			if(env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				// The chain is an OR of three tests, and each one runs only when the one before it
				// gave FALSE. MatchFirstFrame uses the OverridesUpperKeyword scheme, ResolveRule
				// through case 5 uses ShadowsUpperKeyword, and EvaluateCheck through case 3 tests
				// for shadowable but not overridable. The Select continuations return the final
				// value.
				userControlConflict = MatchFirstFrame (env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[] { env,globals	}));
			} else  userControlConflict = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((object)userControlConflict.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(MigrationSymbols.ParserRename, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.CurrentClassEvents).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[] { env,globals	})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(MigrationSymbols.ParserRename, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CsRenamedName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.RenamedSuffix).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.Context, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTable)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ExtensibilityRename, env.lookupVariable(MigrationSymbols.ExtensibilityRemaning).apply(env.lookupVariable(MigrationSymbols.Context).crossCons(env.lookupVariable(MigrationSymbols.CsRenamedName).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Before this call, ParserRename became CsRenamedName + RenamedSuffix when Name is in
			// CurrentClassEvents, or when case 7 finds Name to be an enum type of
			// CurrentModuleName. This overrides a nil set by the user-control step. Context is the
			// RenamingTable's Functions, and ExtensibilityRename comes from ExtensibilityRemaning
			// with Context, CsRenamedName and Modifiers.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddRenaming, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.Context).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.CsRenamedName).crossCons(env.lookupVariable(MigrationSymbols.ParserRename).crossCons(env.lookupVariable(MigrationSymbols.ExtensibilityRename).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Continuation 7, the OR after the event-name test. A non-FALSE arg is kept. For FALSE,
		/// the result is TRUE only when IsAEnum holds for AmpType(Name) and GetLeftSide of the
		/// SymbolTable's complete name for that type equals CurrentModuleName. An enum declared in
		/// another module fails the second test and gets no suffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessOptionalArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// FALSE here means SegmentIncludes did not find Name among CurrentClassEvents, so the
			// enum test decides.
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return ((object)env.lookupVariable(MigrationSymbols.IsAEnum).apply(env.lookupVariable(MigrationSymbols.AmpType).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.AmpType).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[] { env,globals	}));
			} else  return arg;
		}
		/// <summary>
		/// Continuation 6 closes the enum OR: FALSE stays FALSE and other constants pass through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SelectArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  return arg;
		}
		/// <summary>
		/// First test of the user-control chain. The head of GetSubSignature() is matched against
		/// the AmpPmeSignature form. On a match, the result is TRUE only if Vb7NameConflict holds
		/// for PmeName, the conflict scheme equals OverridesUpperKeyword, and IsOverridableProp
		/// accepts VbUserControlPrefix + PmeName. Without a match, only the scheme comparison
		/// decides.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFirstFrame (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the first solution of GetSubSignature() is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)(frames = MatchFiveFieldForm (result,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Only the first match frame is adjoined, which makes PmeName and the other four
				// fields visible to the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				// A FALSE from Vb7NameConflict makes the test FALSE, and the conflict scheme is
				// not consulted.
				if(env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					// The scheme is requested with the full GetSubSignature() value and the access
					// level from Modifiers. IsOverridableProp runs only when the scheme equals
					// OverridesUpperKeyword.
					return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OverridesUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				} else  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else {
				// No signature match: the comparison runs without the Vb7NameConflict and
				// IsOverridableProp checks.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OverridesUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Requires the functor AmpPmeSignature and passes its arguments to BindFiveFields.
		/// MatchRuleForm and MatchConditionForm repeat this match for ProbeRule and ResolveRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFiveFieldForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpPmeSignature)) != (object)null){
				return BindFiveFields (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly five arguments and binds them in order to PmeClass, AccessType, PmeName,
		/// ReturnType and ArgTypes. For (AmpPmeSignature C A N R G), PmeName is bound to N; four or
		/// six arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFiveFields (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 5){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 5: when the override test gave FALSE, it runs ResolveRule and ends through
		/// case 4. A non-FALSE result is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSubform (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return ResolveRule (env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[] { env,globals	}));
			} else  return arg;
		}
		/// <summary>
		/// Second test of the chain, parallel to MatchFirstFrame but for shadowing. With a
		/// signature match, it needs Vb7NameConflict for PmeName, ShadowsUpperKeyword as the
		/// conflict scheme, and IsShadowableProp for VbUserControlPrefix + PmeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)(frames = MatchConditionForm (result,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable shadowCheck;
				// IsShadowableProp is evaluated only when the scheme equals ShadowsUpperKeyword.
				if(env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					shadowCheck = (object)env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				} else  shadowCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The adjoined env goes into state, so EvaluateCheck in case 3 can still read
				// PmeName.
				return shadowCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] { env,globals	}));
			} else {
				// No signature match: only the scheme comparison is returned, and case 3 is not
				// reached from this branch.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Continuation 3, the last test of the chain, run when ResolveRule gave FALSE. It yields
		/// TRUE when Vb7NameConflict holds for PmeName, the ProbeRule/EvaluateNegation OR is FALSE,
		/// IsOverridableProp rejects VbUserControlPrefix + PmeName, and IsShadowableProp accepts
		/// it. Example: a conflicting property that is shadowable and not overridable, whose scheme
		/// is not RenamesKeyword, gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateCheck (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkResult;
				// If Vb7NameConflict does not hold for PmeName, this last test is FALSE.
				if(env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					// notProbed negates the OR of ProbeRule and case 1. With a signature match, it
					// is TRUE only if the property is shadowable and the scheme is not
					// RenamesKeyword.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notProbed = ProbeRule (env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { env,globals	})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					if(notProbed.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						// notOverridable negates IsOverridableProp, and IsShadowableProp is
						// consulted only when notOverridable is TRUE.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable notOverridable = env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						checkResult = (object)notOverridable.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					} else  checkResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else  checkResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The value ends through case 2 (SelectNonFalse).
				return checkResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { env,globals	}));
			} else  return arg;
		}
		/// <summary>
		/// Reads and matches GetSubSignature() again. On a match it returns NOT
		/// IsShadowableProp(VbUserControlPrefix + PmeName); otherwise it returns FALSE.
		/// EvaluateNegation then ORs in the RenamesKeyword test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProbeRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)(frames = MatchRuleForm (result,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				return (env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			} else {
				// No signature match counts as FALSE, so EvaluateNegation decides.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Same AmpPmeSignature check as MatchFiveFieldForm, used here by ProbeRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRuleForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpPmeSignature)) != (object)null){
				return BindRuleFields (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same five bindings as BindFiveFields. ProbeRule reads PmeName from them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRuleFields (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 5){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 1: when ProbeRule gave FALSE, it tests whether GetConflictResolutionScheme
		/// equals RenamesKeyword and ends through case 0. Unlike the other scheme calls, this one
		/// receives only the signature and no access level.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateNegation (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.RenamesKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { env,globals	}));
			} else  return arg;
		}
		/// <summary>
		/// Continuation 0 passes its constant on unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceNegation (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  return arg;
		}
		/// <summary>
		/// Continuation 2 returns the value of the last EvaluateCheck test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SelectNonFalse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  return arg;
		}
		/// <summary>
		/// Same AmpPmeSignature check as MatchFiveFieldForm, used by ResolveRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchConditionForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpPmeSignature)) != (object)null){
				return BindConditionFields (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same five bindings as BindFiveFields. ResolveRule and, through the env it passes on,
		/// EvaluateCheck read PmeName from them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindConditionFields (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 5){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 4 ends the ResolveRule step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SelectOrDefault (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else  return arg;
		}
		/// <summary>
		/// Takes the first element of the Renames segment. When that element is (AmpRenamesTo N
		/// ...), it returns N from the NewName binding. Any other form, or AmpRenamesTo with
		/// nothing after it, yields Compound.nil, which ProcessDefinition stores as ParserRename.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveTerm (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the first element of Renames is inspected, even when the segment holds more.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)(frames = MatchTermForm (result,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
				return env.lookupVariable(MigrationSymbols.NewName);
			} else {
				// No rename is signalled with Compound.nil, not FALSE.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Requires the functor AmpRenamesTo; its arguments go to BindTermHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTermForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,MigrationSymbols.AmpRenamesTo)) != (object)null){
				return BindTermHead (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. It binds NewName to the first argument and passes the rest
		/// to BindTermTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTermHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewName, exp.car));
				exp = exp.cdr;
			} else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindTermTail (exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds VbctrlFlag to a SegmentAtom of the remaining arguments, which may be empty. For
		/// (AmpRenamesTo N F) it holds F. ResolveTerm reads only NewName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTermTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VbctrlFlag, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 1, which takes no arguments. Outside user-control migration,
		/// SubSignature is set to nil. Otherwise a non-null SubSignature is returned as it is, and
		/// only a null one is computed with GeneratePmeSignature(Self) and stored, so later calls
		/// in the same migration reuse the first signature.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  UpdateAccumulator (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.setVariable(MigrationSymbols.SubSignature, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.SubSignature).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(MigrationSymbols.SubSignature):env.setVariable(MigrationSymbols.SubSignature, env.lookupVariable(MigrationSymbols.GeneratePmeSignature).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Body of closure 0, which takes no arguments. It sets RenamedName from GetRenamedName()
		/// while RenamedName is null, then returns the stored value, so GetRenamedName is not
		/// called again once a non-null value is stored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EnsureCachedValue (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(MigrationSymbols.RenamedName, env.lookupVariable(MigrationSymbols.GetRenamedName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.RenamedName);
		}
		/// <summary>
		/// Resumes a continuation. label selects the step, state holds the values captured when the
		/// GenericInternalFunction or GenericPromise was made, and arg is the frame or value from
		/// the previous stream. A label with no case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch(label){
				case 16:
					// Cases 16 and 13 come from apply's Callxoperator path. The frame in arg is
					// adjoined to the closure's own env and stored in the static
					// InternalFunction.addjoinresult before the body runs; state[0] holds globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					res = ExecuteBody (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					break;
				case 15:
					// The boolean steps get the environment and globals from state[0] and
					// state[1]. This is the environment in force when the continuation was made,
					// which can include adjoined match frames, and not the closure's env.
					res = ReduceConditional (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 14:
					res = SelectConditional (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 13:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					res = ApplyPredicate (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					break;
				case 12:
					// Cases 12, 10, 9 and 8 receive the frame built so far as arg and continue the
					// segment match with the pattern data kept in state.
					res = BindDatum (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				case 11:
					// Case 11 is the promise from ExpandSequence. It resumes the scan at the
					// element after state[0], with the frame that was saved before S1 was bound.
					res = ExpandSequence (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					
					break;
				case 10:
					res = ExpandTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				case 9:
					res = BindItem (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				case 8:
					// Case 8 continues the (AmpByval) run with the frame in arg. state holds the
					// remaining elements, the run start iseg, env and globals.
					res = ExpandItemsSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
					break;
				case 7:
					// Cases 7, 5, 3 and 1 evaluate the next operand of an OR when arg is FALSE;
					// cases 6, 4, 2 and 0 close a chain.
					res = ProcessOptionalArg (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 6:
					res = SelectArgument (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 5:
					res = EvaluateSubform (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 4:
					res = SelectOrDefault (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 3:
					res = EvaluateCheck (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 2:
					res = SelectNonFalse (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 1:
					res = EvaluateNegation (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				case 0:
					res = ReduceNegation (arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
			
			}
			
			return res;
		}
		
		/// <summary>
		/// Selects the body that apply runs: 0 EnsureCachedValue, 1 UpdateAccumulator, 2
		/// ProcessDefinition, 3 ExecuteBody, 4 ReturnBound, 5 ApplyPredicate. ExecuteBody creates
		/// the instances for 4 and 5, and getcopy keeps the value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes only env to the ClosureAtom base and keeps cid. globals is not stored, so getcopy
		/// can pass null for it.
		/// </summary>
		public	SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the match step for closureid on args. If a frame is found, it runs the body in the
		/// closure's env extended with that frame. exp is compared with
		/// MigrationSymbols.Callxoperator to choose the mode: with it, every match frame is
		/// processed through call; otherwise only frames.getHead() is used. When there is no match,
		/// the fallback at the end decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			
			switch(closureid){
				// Closure 5 is the segment walk. The direct path runs ApplyPredicate on the first
				// frame, and the Callxoperator path runs case 13 on each frame.
				case 5:
					frames = ExpandFirstExpression (args,env,globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Identity comparison with the Callxoperator symbol, so only that exact
						// object selects the stream mode.
						if((object)exp != (object)MigrationSymbols.Callxoperator){
							result = ApplyPredicate (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
						} else  result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[] { globals	}));
					}
					
					break;
				case 4:
					// Closure 4 needs exactly one argument, which it returns unchanged.
					frames = BindSingleton (args,env,globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						result = ReturnBound (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
					}
					
					break;
				case 3:
					// Closure 3 always matches, because EvaluateTopLevel only binds the argument
					// list.
					frames = EvaluateTopLevel (args,env,globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if((object)exp != (object)MigrationSymbols.Callxoperator){
							// Without Callxoperator, only the first frame is used, which for
							// closure 3 is its single frame.
							result = ExecuteBody (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
						} else  result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[] { globals	}));
					}
					
					break;
				case 2:
					// Closures 2, 1 and 0 take no arguments and use PairFrame.nil as their frame.
					// Any argument leaves frames as the empty stream, and the fallback below
					// decides.
					if((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ProcessDefinition (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
					} else  frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
					break;
				case 1:
					if((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// UpdateAccumulator runs with no new bindings, so SubSignature and Self
						// come from the closure's env.
						result = UpdateAccumulator (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
					} else  frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
					break;
				case 0:
					if((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// EnsureCachedValue also runs with no new bindings and reads RenamedName
						// from the closure's env.
						result = EnsureCachedValue (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()),globals);
					} else  frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
					break;
			}
			
			// Fallback when no match was found. In Callxoperator mode the result is the empty
			// stream; a SymbolAtom exp is returned as the result; any other exp raises
			// OutOfTheLanguageException. For example, closure 4 called with two arguments and a
			// symbol as exp evaluates to that symbol.
			if ((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if((object)exp == (object)MigrationSymbols.Callxoperator) {	
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) ;
			}
			
			
			
			return result;
		}

		/// <summary>
		/// Makes a new closure with the same closureid, bound to the given env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  {
			return new SpecialFormClosure2(closureid,env, null);
		}
	}
}
