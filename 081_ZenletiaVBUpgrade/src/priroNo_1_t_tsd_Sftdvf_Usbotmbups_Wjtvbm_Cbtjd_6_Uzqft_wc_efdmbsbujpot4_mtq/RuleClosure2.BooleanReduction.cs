/*
 * Records one declared routine in the migration's shared tables, reading its name, type,
 * arguments, modifiers and renames from the environment and writing back through named variables,
 * hash tables and table objects. Evaluate runs the steps in a fixed order and forces each
 * intermediate result, so every later step sees the updates of the earlier ones. ReduceCondition2
 * and ReduceBoolean turn an already-evaluated condition into a constant. BindArgument matches a
 * one-element argument list. NegateTest and GetConstant supply small constant-valued helpers.
 * Evaluate and ReduceCondition2 hand work back into this closure through delayed calls numbered 1
 * and 0.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	public partial class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Only the interface-info update at the end is returned; every earlier step runs just for
		/// its side effect and has its stream forced on the spot.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// When the renamed name conflicts, the name gets the renamed marker appended;
			// otherwise it is used unchanged. The result is stored as NameConflictCorrection,
			// which the symbol-table call near the end reads.
			Flowable nameInConflict = env.lookupVariable(MigrationSymbols.IsNameInConflict).apply(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(Compound.nil), null, globals);
			Flowable correctedName = nameInConflict.getHead() == Globals.FALSE
				? env.lookupVariable(MigrationSymbols.NameKeyword)
				: env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Sexp)AtomTable.RenamedMarker).crossCons(Compound.nil)), null, globals);
			((Sexp)env.defineVariable(MigrationSymbols.NameConflictCorrection, correctedName)).forceAllSolutions();

			// The module's entry in the ActiveX event-interface hash decides the branch: an
			// existing entry gets this declaration added to the user events, and a missing one is
			// created first.
			Flowable eventInterface = env.lookupVariable(MigrationSymbols.Gethash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.ActivexEventInterface).crossCons(Compound.nil)), null, globals);
			Flowable eventsUpdate;
			if (env.lookupVariable(MigrationSymbols.IsNull).apply(eventInterface.crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				// The declaration is built from the public type, the declared type, the name and
				// the argument types, then consed onto UserEventsDefined.
				Flowable publicType = env.lookupVariable(MigrationSymbols.PublicType).apply(Compound.nil, null, globals);
				Flowable argTypes = env.lookupVariable(MigrationSymbols.ArgListType).apply(env.lookupVariable(MigrationSymbols.Args).crossAppend(Compound.nil), null, globals);
				Flowable subDecl = env.lookupVariable(MigrationSymbols.SubDeclType).apply(publicType.crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(argTypes.crossCons(Compound.nil)))), null, globals);
				eventsUpdate = env.setVariable(MigrationSymbols.UserEventsDefined, env.lookupVariable(MigrationSymbols.ConsSegment).apply(subDecl.crossCons(env.lookupVariable(MigrationSymbols.UserEventsDefined).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				// The module name plus the events suffix is computed twice, and both copies go
				// into the bag after the project name.
				Flowable eventsName = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.EventsSuffix).crossCons(Compound.nil)), null, globals);
				Flowable eventsNameCopy = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.EventsSuffix).crossCons(Compound.nil)), null, globals);
				Flowable bag = env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.ProjectName).crossCons(eventsName.crossCons(eventsNameCopy.crossCons(Compound.nil))), null, globals);
				eventsUpdate = env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.ActivexEventInterface).crossCons(bag.crossCons(Compound.nil))), null, globals);
			}
			// The update is forced here, whichever branch produced it.
			eventsUpdate.forceAllSolutions();

			Flowable hasRenames;
			// An empty Renames segment yields FALSE, so hasRenames is TRUE only when at least one
			// rename exists.
			if (env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				hasRenames = Globals.FALSE;
			}
			else
			{
				hasRenames = Globals.TRUE;
			}
			Flowable registration;
			// The flag goes through delayed call 1 on this closure. A FALSE head skips
			// registration and leaves an empty list to force.
			if (hasRenames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { env, globals })).getHead() == Globals.FALSE)
			{
				registration = Compound.nil;
			}
			else
			{
				// A routine whose type equals the void type is treated as a sub; any other type
				// takes the function variants of the dynamic-name and ppinfo symbols.
				bool isSub = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.VoidType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE;
				Flowable qualifiedName = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil))), null, globals);
				Flowable eventPair = env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.CondForOverrideEvent).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil))), null, globals);
				// The dynamic name is computed from the renamed name, the original name and the
				// override-event pair.
				Flowable dynamicName = env.lookupVariable(isSub ? MigrationSymbols.StandardSubOptionsDynamicName : MigrationSymbols.StandardFunOptionsDynamicName).apply(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(eventPair.crossCons(Compound.nil))), null, globals);
				Flowable accessLevel = env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals);
				// The entry holds the ppinfo symbol, the event keyword, the renamed name, the
				// original name, the module and the access level.
				Flowable mapEntry = env.lookupVariable(isSub ? MigrationSymbols.PpinfoStandardSubOptionsDynamicName : MigrationSymbols.PpinfoStandardFunOptionsDynamicName).crossCons(((Sexp)AtomTable.EventKeyword).crossCons(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(accessLevel.crossCons(Compound.nil))))));
				// mapEntry is spliced in as the argument tail rather than wrapped, so PpinfoPutMap
				// gets the qualified name, the dynamic name and then each entry element as
				// separate arguments.
				registration = env.lookupVariable(MigrationSymbols.PpinfoPutMap).apply(qualifiedName.crossCons(dynamicName.crossCons(mapEntry)), null, globals);
			}
			registration.forceAllSolutions();

			Flowable funType = env.lookupVariable(MigrationSymbols.FunType).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)), null, globals);
			// The event definition is stored with FALSE in its second slot, and the function type
			// is built from the type and arguments before they are rewritten below.
			MUtils.the_sexecuting(MigrationSymbols.Put, env.lookupVariable(MigrationSymbols.CurrentModuleEventDefinition)).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(funType.crossCons(Compound.nil)))), null, globals).forceAllSolutions();

			Flowable addRenaming = MUtils.the_sexecuting(MigrationSymbols.AddRenaming, env.lookupVariable(MigrationSymbols.RenamingTable));
			// The event-declaration callable is not invoked here; it is passed as the first
			// argument of the renaming call.
			Flowable eventDecl = MUtils.the_sexecuting(MigrationSymbols.EventDecl, env.lookupVariable(MigrationSymbols.RenamingTable));
			Flowable renamedName = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil))), null, globals);
			// The renaming maps the qualified name (module, dot, name) to the plain name, with two
			// empty lists and TRUE as the last arguments.
			addRenaming.apply(eventDecl.crossCons(renamedName.crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Sexp)Compound.nil).crossCons(((Sexp)Compound.nil).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();

			env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.NameKeyword)).forceAllSolutions();
			// Type and Args are replaced by their reviewed forms only now, so the steps above used
			// the unreviewed values and the symbol-table call below uses the reviewed ones. Moving
			// these lines would change what each table receives.
			env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.ReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.SegReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// The renamed name, not the original one, is prepended to the class's event list.
			env.setVariable(MigrationSymbols.CurrentClassEvents, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(env.lookupVariable(MigrationSymbols.CurrentClassEvents).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

			Flowable addGlobalSub = MUtils.the_sexecuting(MigrationSymbols.AddGlobalSub, env.lookupVariable(MigrationSymbols.SymbolTableStore));
			Flowable reducedType = env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals);
			// The global sub is registered under the conflict-corrected name, with its type's dots
			// reduced.
			addGlobalSub.apply(env.lookupVariable(MigrationSymbols.NameConflictCorrection).crossCons(reducedType.crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil)))), null, globals).forceAllSolutions();

			// The closure itself is passed as the single argument.
			return MUtils.the_sexecuting(MigrationSymbols.AddDeclsToInterfaceInfo, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Acts like an "or": a non-FALSE value is returned as it is, and only FALSE goes on to the
		/// reserved-name test.
		/// </summary>
		public Flowable ReduceCondition2(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				// A condition that still holds symbols cannot be decided at this point, so the
				// reduction fails with an exception instead of guessing.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				// Outside a user-control migration the test is FALSE outright. Inside one, the
				// name with the cased user-control prefix is checked against the reserved names.
				Flowable reservedName = env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == Globals.FALSE
					? Globals.FALSE
					: env.lookupVariable(MigrationSymbols.IsReservedName).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)AtomTable.UserControlPrefixCased).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				// The test result goes on through delayed call 0 on this closure.
				return reservedName.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Apart from rejecting symbolic input, returns its argument: FALSE comes back as FALSE and
		/// any other value as given.
		/// </summary>
		public Flowable ReduceBoolean(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (foo) it returns a frame binding
		/// the name keyword to foo.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame smallEnv = PairFrame.nil;
			if (!( exp == Compound.nil || exp.cdr != Compound.nil ))
			{
				smallEnv = smallEnv.addBinding(new Binding(MigrationSymbols.NameKeyword, exp.car));
				return smallEnv;
			}
			else
			{
				// An empty list or a list of two or more elements, such as (a b), yields the empty
				// stream, meaning no binding.
				return KStream.theEmptyStream;
			}
		}
		public Flowable NegateTest(Environment env, Globals globals)
		{
			Flowable isEqual = env.lookupVariable(MigrationSymbols.IsEqual);
			Flowable bag = env.lookupVariable(MigrationSymbols.Bag);
			// The one-element list holding nil is built once, cached in the atom table and reused
			// on later calls.
			Compound emptyPair = ((AtomTable.CachedCompound10 != null) ? AtomTable.CachedCompound10 : (AtomTable.CachedCompound10 = new Compound(Compound.nil, Compound.nil)));
			Flowable emptyBag = bag.apply(emptyPair, null, globals);
			Flowable moduleBag = MUtils.the_sexecuting(MigrationSymbols.GetBag, env.lookupVariable(MigrationSymbols.ModuleTmpTable)).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil), null, globals);
			// TRUE only when the module temp table's bag for this name differs from a bag built
			// from that single nil argument. A match returns FALSE.
			if (Globals.FALSE != isEqual.apply(emptyBag.crossCons(moduleBag.crossCons(Compound.nil)), null, globals).getHead())
			{
				return Globals.FALSE;
			}
			else
			{
				return Globals.TRUE;
			}
		}
		/// <summary>
		/// Ignores its environment and always returns the empty atom.
		/// </summary>
		public Flowable GetConstant(Environment env, Globals globals)
		{
			return AtomTable.EmptyAtom;
		}
	}
}
