/*
 * Sets up an interfaces manager object for the Kablok runtime: it registers a fixed set of named
 * procedures and a group of per-run state variables in a runtime environment. Define creates the
 * instance and binds it under a given symbol, and the constructor also binds it under
 * InterfacesManager. execbody attaches the procedures only when the environment reports it is not
 * yet initialized. It then always rebinds the state variables to fresh empty tables, segments and
 * FALSE flags, which the registered procedures share. match succeeds only on the empty compound.
 */
namespace Zenletia.VBUpgrade.InterfacesManagement {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;
	using ControlProcedures = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.ControlProcedures;
	using PairProcedures = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.PairProcedures;
	/// <summary>
	/// The type constructor that stands for the interfaces manager; the inherited env, globals and
	/// type members are filled in by the constructor below.
	/// </summary>
	[System.Serializable()]
	public class InterfacesManagerConstructor
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Builds a new manager over env and globals and returns whatever env.defineVariable
		/// returns for binding it to functor.
		/// </summary>
		public static Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The constructor already binds the instance under InterfacesManager in env, so after
			// this call the same object is reachable through two symbols.
			return env.defineVariable(functor, new InterfacesManagerConstructor(env, globals));
		}

		/// <summary>
		/// Installs the manager's behaviour into env and resets its state. Call it before any
		/// registered procedure runs, because those procedures read the variables bound at the end
		/// of this method.
		/// </summary>
		public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Procedures are attached only once per initialized environment. The state bindings
			// after this block are outside the guard, so every call resets them even when no
			// procedures are added.
			if (!env.IsInitialized()) {
				// Each registration pairs a MigrationSymbols entry with a closure built from an
				// integer and the same env and globals. The same closure class appears with
				// different integers across the list.
				env.defineMethod(MigrationSymbols.ResetVars, new QueryClosure3(0, env, globals));
				env.defineMethod(MigrationSymbols.ResetVars2, new QueryClosure3(1, env, globals));
				env.defineMethod(MigrationSymbols.LoadClassWithInterface, new QueryClosure3(2, env, globals));
				// Several symbols get more than one definition in this block. For example,
				// LoadClassWithInterface receives three: QueryClosure3 with 2, QueryClosure3 with
				// 3, and QueryClosure with 0. How the environment handles repeated defineMethod
				// calls for one symbol depends on Environment, so keep the registration order when
				// editing.
				env.defineMethod(MigrationSymbols.LoadClassWithInterface, new QueryClosure3(3, env, globals));
				env.defineMethod(MigrationSymbols.LoadClassWithInterface, new QueryClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.LoadClassesWithInterface, new QueryClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.LoadClassesWithInterface, new QueryClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.IsAClassWithInterface, new QueryClosure(4, env, globals));
				env.defineMethod(MigrationSymbols.IsAClassWithInterface, new PairProcedures(0, env, globals));
				env.defineMethod(MigrationSymbols.IsAClassWithInterface, new PairProcedures(1, env, globals));
				env.defineMethod(MigrationSymbols.GetInterfaceName, new PairProcedures(2, env, globals));
				env.defineMethod(MigrationSymbols.AddClassWithInterface, new PairProcedures(3, env, globals));
				env.defineMethod(MigrationSymbols.AddClassWithInterface, new RuleClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.AddInterfaceInfo, new RuleClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.InterfaceNameExists, new RuleClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.RemInterfaceInfo, new RuleClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.RemoveInfo, new MatchClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.RemoveInfoIfIncludes, new MatchClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.RemoveInfoIfIncludes, new MatchClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.AddDeclsToInterfaceInfo, new MatchClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.AddDeclsToInterfaceInfo, new RuleClosure4(0, env, globals));
				env.defineMethod(MigrationSymbols.AddDeclsToInterfaceInfo, new RuleClosure4(1, env, globals));
				env.defineMethod(MigrationSymbols.ReadyToAdd, new RuleClosure4(2, env, globals));
				env.defineMethod(MigrationSymbols.GetInterfaceInfo, new RuleClosure4(3, env, globals));
				env.defineMethod(MigrationSymbols.WriteInterface, new RuleClosure2(0, env, globals));
				env.defineMethod(MigrationSymbols.IsPrivateInterface, new RuleClosure2(2, env, globals));
				env.defineMethod(MigrationSymbols.GetUpgradedInterface, new RuleClosure2(3, env, globals));
				// GetUpgradedInterface also receives two definitions, the second coming from the
				// aliased ControlProcedures type rather than a nested closure.
				env.defineMethod(MigrationSymbols.GetUpgradedInterface, new ControlProcedures(0, env, globals));
				env.defineMethod(MigrationSymbols.GetFullInterfaceName, new ControlProcedures(1, env, globals));
				env.defineMethod(MigrationSymbols.GetFullInterfaceType, new ControlProcedures(2, env, globals));
				env.defineMethod(MigrationSymbols.ImplementingClassMember, new ControlProcedures(3, env, globals));
				env.defineMethod(MigrationSymbols.ImplementedClass, new QueryClosure4(0, env, globals));
				env.defineMethod(MigrationSymbols.ImplementsAClass, new QueryClosure4(1, env, globals));
				env.defineMethod(MigrationSymbols.GetRenamedNameForInterface, new QueryClosure4(2, env, globals));
				env.defineMethod(MigrationSymbols.GetImplementsString, new QueryClosure4(3, env, globals));
				env.defineMethod(MigrationSymbols.CheckImplementingMemberToPreprocess, new SpecialFormClosure3(0, env, globals));
				env.defineMethod(MigrationSymbols.GenerateExplicitInterfaceDecls, new SpecialFormClosure3(1, env, globals));
				env.defineMethod(MigrationSymbols.GenerateExplicitInterfaceName, new SpecialFormClosure3(3, env, globals));
				env.defineMethod(MigrationSymbols.GenerateExplicitInterfaceName, new RuleClosure5(0, env, globals));
				env.defineMethod(MigrationSymbols.GenerateExplicitInterfaceName, new RuleClosure5(1, env, globals));
				env.defineMethod(MigrationSymbols.CheckForReturnInExplicitInterfaceDecl, new RuleClosure5(2, env, globals));
				env.defineMethod(MigrationSymbols.SetClassExposed, new RuleClosure5(3, env, globals));
				env.defineMethod(MigrationSymbols.SetTranslatingInterface, new BindingClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetFullInterfaces, new BindingClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.SetTranslatingPropWithImplements, new BindingClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.SetCurrentImplements, new BindingClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.AddCurrentImplements, new SetClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetImplementsIncluded, new SetClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.AddToImplementsIncluded, new SetClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.AddImplementsIntoImplementsTable, new SetClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.SetImplementsTable, new ConditionalClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetImplementingMethodsToPreprocess, new ConditionalClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.IsInterfaceImplementedByClass, new ConditionalClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.IsInterfaceImplementedByClass, new ConditionalClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.ModifyAccessPropInInterfaceInfo, new PredicateProcedures(0, env, globals));
				env.defineMethod(MigrationSymbols.ContainsPropInInterfaceInfo, new PredicateProcedures(1, env, globals));
				env.defineMethod(MigrationSymbols.ContainsFunInInterfaceInfo, new PredicateProcedures(2, env, globals));
				env.defineMethod(MigrationSymbols.GetInterfaceMemberTypeInInterfaceInfo, new PredicateProcedures(3, env, globals));
				env.defineMethod(MigrationSymbols.GetInterfaceMemberTypeInInterfaceInfo, new SpecialFormClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.ContainsPropWithArgsInInterfaceInfo, new SpecialFormClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.CorrectArgumentDeclarations, new SpecialFormClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.CorrectArgumentDeclarations, new SpecialFormClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.CorrectArgumentDeclarations, new QueryClosure2(0, env, globals));
				env.defineMethod(MigrationSymbols.MoveImplementsToInterfaceIfApplies, new QueryClosure2(1, env, globals));
				env.defineMethod(MigrationSymbols.MoveImplementsToInterfaceIfApplies, new QueryClosure2(2, env, globals));
				env.defineMethod(MigrationSymbols.GetInheritedInterfacesForInterface, new QueryClosure2(3, env, globals));
				env.defineMethod(MigrationSymbols.GetInheritedInterfacesForInterface, new SpecialFormClosure2(0, env, globals));
				env.defineMethod(MigrationSymbols.GetInheritedInterfacesForInterface, new SpecialFormClosure2(1, env, globals));
				env.defineMethod(MigrationSymbols.IsConflictingInterfaceMemberInvocation, new SpecialFormClosure2(2, env, globals));
				env.defineMethod(MigrationSymbols.IsConflictingInterfaceMemberInvocation, new SpecialFormClosure2(3, env, globals));
				env.defineMethod(MigrationSymbols.IsConflictingInterfaceMemberInvocation, new SpecialFormClosure4(0, env, globals));
				env.defineMethod(MigrationSymbols.IsMemberImplementerInConflict, new SpecialFormClosure4(1, env, globals));
				env.defineMethod(MigrationSymbols.ImplementerSyntax, new SpecialFormClosure4(2, env, globals));
				env.defineMethod(MigrationSymbols.ImplementerSyntax, new SpecialFormClosure4(3, env, globals));
				env.defineMethod(MigrationSymbols.GetImplementerInterfaceName, new PatternMatchClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.GetImplementerInterfaceName, new PatternMatchClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.GetImplementerMemberName, new PatternMatchClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.GetImplementerMemberName, new PatternMatchClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.MakeExplicitInterfaceInvocation, new RuleClosure3(0, env, globals));
				env.defineMethod(MigrationSymbols.AdjustConflictingMemberCallIfNeeded, new RuleClosure3(1, env, globals));
				env.defineMethod(MigrationSymbols.AdjustConflictingMemberDotAccess, new RuleClosure3(2, env, globals));
				env.defineMethod(MigrationSymbols.IsAutogeneratedPropertyInInterface, new RuleClosure3(3, env, globals));
			} //IsInitialized
			// The state tables are built by looking up the MakeHashEqual and Segment procedures in
			// env and applying them to Compound.nil with a null second argument. Both procedures
			// must therefore already be reachable from env when execbody runs. Each call creates
			// new empty objects, so the data of any earlier run is dropped rather than cleared in
			// place.
			env.defineVariable(MigrationSymbols.ClassesWithInterface, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.InterfaceInfo, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, null, globals));
			// PrivateInterfaces, CurrentImplements, ImplementsTable, ImplementsIncluded,
			// ImplementingMethodsToPreprocess and InheritedInterfacesForInterface are segments.
			// ClassesWithInterface, InterfaceInfo and InterfaceNames are hash tables.
			env.defineVariable(MigrationSymbols.PrivateInterfaces, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			// All flag variables start as Globals.FALSE: IsClassExposed, IsTranslatingInterface,
			// IsFullInterfaces, IsTranslatingPropWithImplements and IsReadyToAdd.
			env.defineVariable(MigrationSymbols.IsClassExposed, Globals.FALSE);
			env.defineVariable(MigrationSymbols.CurrentImplements, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.ImplementsTable, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.IsTranslatingInterface, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsFullInterfaces, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsTranslatingPropWithImplements, Globals.FALSE);
			env.defineVariable(MigrationSymbols.ImplementsIncluded, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.ImplementingMethodsToPreprocess, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.InterfaceNames, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.InheritedInterfacesForInterface, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.IsReadyToAdd, Globals.FALSE);
		}

		/// <summary>
		/// Matches exp against this constructor's pattern, which accepts no arguments.
		/// </summary>
		public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame aframe = PairFrame.nil;
			// The identity check means only the shared Compound.nil object counts as empty. For
			// example, an empty argument list yields PairFrame.nil, a successful match that binds
			// nothing.
			if (exp == Compound.nil) {
				return aframe;
			} //if


			// Any non-empty expression falls through to the empty stream, meaning no match and no
			// bindings.
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the new instance into e as part of construction, so merely creating a manager
		/// changes the environment.
		/// </summary>
		public InterfacesManagerConstructor(Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(MigrationSymbols.InterfacesManagerSetter) {
			// The inherited env and globals are kept for the instance's later use. execbody and
			// match also take their own env and globals, which may differ from these.
			env = e;
			globals = g;
			type = MigrationSymbols.InterfacesManager;
			// This runs inside the constructor, before any caller such as Define can add a second
			// binding for the same object.
			e.defineVariable(MigrationSymbols.InterfacesManager, this);
		}
	}
}
