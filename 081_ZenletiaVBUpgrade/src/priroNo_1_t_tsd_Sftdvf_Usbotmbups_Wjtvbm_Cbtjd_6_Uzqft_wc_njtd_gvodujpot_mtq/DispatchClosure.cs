/*
 * Builds a generated stub's import list and its class and enum declarations by calling interpreter
 * functions looked up in an environment. A single DispatchClosure type plays several roles, chosen
 * by closureid. Ids 3 and 0 are entry points that take no arguments; ids 4, 1 and 2 are per-item
 * closures that the entry points create and pass to MapSegment. Each per-item call matches its
 * single argument against a pattern and binds names into a fresh frame. It then adjoins that frame
 * to the captured environment and hands it to a builder that calls formatting functions such as
 * PercentImport, PercentClass, PercentModule or PercentEnum. The builders exchange data only
 * through variables that are defined, set and read in that environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	/// <summary>
	/// Each instance stores only a closure id and the environment passed to the base ClosureAtom.
	/// apply and call read that environment through the inherited env member.
	/// </summary>
	[System.Serializable]
	public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Defines ImportsOrdered as SegmentSort applied to StubNamespacesToImport, with
		/// StringCiLessOrEqual as the ordering function, and forces the definition before anything
		/// reads it. The sort must run before the next statement, which resets
		/// StubNamespacesToImport; with the two swapped, the sort would see the empty Segment
		/// instead of the collected namespaces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildImports(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.ImportsOrdered, env.lookupVariable(SymbolAtoms.SegmentSort).apply(env.lookupVariable(SymbolAtoms.StubNamespacesToImport).crossCons(env.lookupVariable(SymbolAtoms.StringCiLessOrEqual).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Replaces the pending namespaces with Segment applied to no arguments, so whatever
			// reads StubNamespacesToImport afterwards no longer sees the namespaces just sorted.
			env.setVariable(SymbolAtoms.StubNamespacesToImport, env.lookupVariable(SymbolAtoms.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// Passes the sorted list to GlobalInterfacesStubsAddImports. Only the forced
			// evaluation matters here, because the returned stream is discarded.
			env.lookupVariable(SymbolAtoms.GlobalInterfacesStubsAddImports).apply(env.lookupVariable(SymbolAtoms.ImportsOrdered).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// MapSegment runs a fresh id-4 closure over each sorted namespace, and crossAppend
			// splices the mapped results in as the arguments of PercentImports. Example: if
			// ImportsOrdered holds two namespaces, PercentImports receives two arguments, one
			// PercentImport result for each.
			return env.lookupVariable(SymbolAtoms.PercentImports).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new DispatchClosure(4, env, globals).crossCons(env.lookupVariable(SymbolAtoms.ImportsOrdered).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for id 4. It returns a frame binding X only when the argument list has exactly
		/// one element; any other length gives theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImportArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True exactly when exp is non-nil and its cdr is nil, that is, a one-element list.
			// Both nil and lists of two or more items fall to the else branch.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// X is the name BuildImport reads back once apply has adjoined this frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads X from the frame MatchImportArgs produced and formats it with a one-argument call
		/// to PercentImport.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildImport(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolAtoms.PercentImport).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// HashtableToSegment first turns the class table and the enum table into segments. Class
		/// entries are mapped through id-1 closures and enum entries through id-2 closures, and
		/// StubOrderClassesAndEnumsAlphabetically orders each mapped list separately. The two
		/// ordered lists are then spliced into one Segment call, classes before enums, so sorting
		/// never mixes the two kinds. The combined segment is stored in ResultClasses and forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassesAndEnums(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.ResultClasses, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.StubOrderClassesAndEnumsAlphabetically).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new DispatchClosure(1, env, globals).crossCons(env.lookupVariable(SymbolAtoms.HashtableToSegment).apply(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.StubOrderClassesAndEnumsAlphabetically).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new DispatchClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.HashtableToSegment).apply(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Reads the result back from the environment, so the caller gets exactly what the
			// forced definition stored.
			return env.lookupVariable(SymbolAtoms.ResultClasses);
		}

		/// <summary>
		/// Pattern for id 2. It needs a one-element argument list and passes that element, together
		/// with an empty frame, to MatchEnumList; a failure at any depth comes back as
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchEnumList(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a ListAtom can match, and its expanded content is then matched as a plain list. Any
		/// other expression fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) {
				return MatchEnumListContent(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least two items: the first is bound to EnumName, and the non-empty rest goes
		/// through withEndingAtomToKons and is bound as StubMembers. Example: content (Color Red
		/// Green) binds EnumName to Color and passes the tail (Red Green) on, while content (Color)
		/// alone fails at the second emptiness check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumListContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EnumName, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty) {
				return BindEnumMembers(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Adds the StubMembers binding and returns the frame itself as the match result. apply
		/// later casts the head of this value back to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEnumMembers(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StubMembers, exp));
			return cframe;
		}

		/// <summary>
		/// Formats one enum from EnumName and StubMembers in the adjoined environment. The result
		/// is PercentEnum applied to the name, an optional long modifier, the public modifier and
		/// the members.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEnum(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable formatEnum = env.lookupVariable(SymbolAtoms.PercentEnum);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumName = env.lookupVariable(SymbolAtoms.EnumName);
			// IsEnumLong selects the optional modifier: a FALSE head gives an empty Segment, and
			// any other head gives a Segment holding PercentTrue's result. Once spliced, the
			// modifier therefore adds either zero arguments or one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable longModifier = env.lookupVariable(SymbolAtoms.IsEnumLong).apply(env.lookupVariable(SymbolAtoms.StubMembers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentTrue).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable publicModifier = env.lookupVariable(SymbolAtoms.PercentPublic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable members;
			// An enum whose members segment is empty still gets one member, built by PercentEquals
			// from PercentId of NoneKeyword and from NegativeOneInteger.
			if (env.lookupVariable(SymbolAtoms.EmptySegmentQ).apply(env.lookupVariable(SymbolAtoms.StubMembers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsFunction = env.lookupVariable(SymbolAtoms.PercentEquals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolAtoms.PercentId);
				// The argument list for PercentId is built once and cached in
				// UpgradeConstants.CompoundSlot06; later calls reuse the cached compound instead
				// of allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noneArgs = UpgradeConstants.CompoundSlot06 != null ? UpgradeConstants.CompoundSlot06 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeConstants.NoneKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// When the cache was already set, this writes back the same reference.
				UpgradeConstants.CompoundSlot06 = noneArgs;
				members = equalsFunction.apply(idFunction.apply(noneArgs, null, globals).crossCons(UpgradeConstants.NegativeOneInteger.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else members = env.lookupVariable(SymbolAtoms.StubMembers);
			// Argument order is the name first, then the long modifier's elements, then the public
			// modifier, then the members' elements. Example: an enum that is not long, with
			// members (A B), becomes PercentEnum applied to the name, the public modifier, A and
			// B.
			return formatEnum.apply(enumName.crossCons(longModifier.crossAppend(publicModifier.crossCons(members.crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Pattern for id 1, the class counterpart of MatchEnumArgs. It needs exactly one argument,
		/// which must be a ListAtom whose content holds a name followed by a non-empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchClassList(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Any expression that is not a ListAtom fails the match, just as in MatchEnumList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) {
				return MatchClassListContent(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds ClassName to the first item and, through BindClassMembers, binds StubMembersFull
		/// to the remaining tail. A list with fewer than two items fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassListContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ClassName, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty) {
				return BindClassMembers(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The whole tail is kept under StubMembersFull, a separate name from StubMembers.
		/// BuildClass binds StubMembers to only the members part after splitting StubMembersFull.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassMembers(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StubMembersFull, exp));
			return cframe;
		}

		/// <summary>
		/// Shared by the direct path in apply and the per-frame path in call label 1; it forwards
		/// to BuildClass without adding anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BuildClass(env, globals);
		}

		/// <summary>
		/// Splits StubMembersFull through GetStubExtends into a members part and an extends part,
		/// then builds the class from them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The GetStubExtends result is wrapped in a one-element list so that its head has the
			// shape MatchExtendsSegment expects, a list holding a single SegmentAtom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendsStream = env.lookupVariable(SymbolAtoms.GetStubExtends).apply(env.lookupVariable(SymbolAtoms.StubMembersFull).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchExtendsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) extendsStream.getHead(), env, globals);
			bool flag = !(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == match);
			// If the head does not match, no class can be built, so an OutOfTheLanguageException
			// carrying LetKeyword is thrown instead of returning an empty stream.
			if (!flag) {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeConstants.LetKeyword);
			}
			flag = !extendsStream.isSingletonStream();
			if (!flag) {
				// For a singleton stream, the frame already matched is adjoined directly and
				// exactly one class is produced.
				return BuildClassSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()), globals);
			}
			else {
				// For any other stream, call label 0 matches each element again and builds one
				// class per element, using the environment and globals saved in the state array.
				return extendsStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {env, globals}));
			}
		}

		/// <summary>
		/// Emits either a PercentClass or a PercentModule for ClassName, using the StubMembers and
		/// Extends bindings made by MatchMembersAndExtends. ExtendableClass is defined first, as
		/// whether ClassName appears in StubExtendableStubClasses. It is forced because both the
		/// module decision and the static modifier read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.ExtendableClass, env.lookupVariable(SymbolAtoms.SegmentIncludes).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubExtendableStubClasses).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isModule;
			// The first else pairs with the inner if, which gives three cases. An extendable class
			// with GenerateCSharp not FALSE gets FALSE, an extendable class with GenerateCSharp
			// FALSE gets TRUE, and a class that is not extendable gets FALSE. A module is
			// therefore emitted only for an extendable class when GenerateCSharp is FALSE.
			if (env.lookupVariable(SymbolAtoms.ExtendableClass).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if (env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				isModule = falseValue;
			}
			else isModule = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else isModule = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Class branch: PercentClass receives the name, the public modifier, a static modifier
			// for extendable classes only, the Extends elements, the alphabetically ordered
			// members and any GetEnumerator addition. Module branch: PercentModule receives the
			// name, the public modifier and the ordered members after RemoveSharedModifier, with
			// no Extends. Example: an extendable class with GenerateCSharp FALSE takes the module
			// branch.
			result = isModule.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolAtoms.PercentClass).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.PercentPublic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((env.lookupVariable(SymbolAtoms.ExtendableClass).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolAtoms.PercentStatic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolAtoms.Extends).crossAppend(env.lookupVariable(SymbolAtoms.StubOrderMembersAlphabetically).apply(env.lookupVariable(SymbolAtoms.StubMembers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.AddMethodGetEnumeratorIfNeeded).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals):env.lookupVariable(SymbolAtoms.PercentModule).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.PercentPublic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.RemoveSharedModifier).apply(env.lookupVariable(SymbolAtoms.StubOrderMembersAlphabetically).apply(env.lookupVariable(SymbolAtoms.StubMembers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			return result;
		}

		/// <summary>
		/// Matches a one-element list whose element is a SegmentAtom, then matches that segment's
		/// value as a pair of members and extends. Nil, longer lists, an element that is not a
		/// segment and a failed inner match all return theEmptyStream; success returns the frame
		/// built by MatchMembersAndExtends.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExtendsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			// flag is true for nil or for a list of two or more items, so only a one-element list
			// reaches the segment check.
			bool flag = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!flag) {
				flag = !(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
				if (!flag) {
					match = MatchMembersAndExtends(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), frame, env, globals);
					flag = !(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!flag) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) match;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly two items, binding the first to StubMembers and the second to Extends.
		/// Example: a segment value holding a members item and an extends item yields both
		/// bindings, while one item or three items fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMembersAndExtends(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The length is checked before any car or cdr, so both reads below find an element.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StubMembers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Extends, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Callback that GenericInternalFunction runs for each element of a stream passed to
		/// flatmap. label selects the step, and state holds the values its creator saved.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label) {
				case 2:
					// Labels 2 and 1 are created in apply and receive a match frame in arg. They
					// adjoin that frame to this closure's own environment and take globals from
					// state[0].
					Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildEnum(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildClassEntry(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					// Label 0 is created in BuildClass. It uses the environment in state[0] rather
					// than this closure's, matches arg again and builds the class in the extended
					// environment.
					res = BuildClassSegment(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) MatchExtendsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			return res;
		}

		/// <summary>
		/// Selects the branch that apply runs: 0 builds all classes and enums, 3 builds the
		/// imports, 4 formats one import, 1 one class and 2 one enum.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is stored and env goes to the base; the globals argument is not kept.
		/// </summary>
		public DispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Each branch first matches args to produce unify, then runs the matching builder on the
		/// environment extended by the first frame. When exp is SymbolAtoms.CallXOperator, ids 1
		/// and 2 process every match solution through flatmap, and a failed match yields
		/// theEmptyStream; otherwise only the first solution is used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable unify = null;
			bool flag;
			switch (closureid) {
				case 4:
					unify = MatchImportArgs(args, env, globals);
					flag = !(unify == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!flag) {
						break;
					}
					res = BuildImport(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unify.getHead()), globals);
					break;
				case 2:
					unify = MatchEnumArgs(args, env, globals);
					flag = !(unify == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!flag) {
						break;
					}
					// With CallXOperator, the result stays a stream over all matching frames, each
					// turned into an enum by call label 2.
					flag = !(exp == SymbolAtoms.CallXOperator);
					if (!flag) {
						res = unify.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
						break;
					}
					// Direct path: only the head frame of the match is adjoined and built.
					res = BuildEnum(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unify.getHead()), globals);
					break;
				case 1:
					unify = MatchClassArgs(args, env, globals);
					flag = !(unify == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!flag) {
						break;
					}
					flag = !(exp == SymbolAtoms.CallXOperator);
					if (!flag) {
						res = unify.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
						break;
					}
					res = BuildClassEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unify.getHead()), globals);
					break;
				case 3:
					// Ids 3 and 0 take no arguments. An empty args list matches with an empty
					// frame, while any argument sets unify to theEmptyStream, so the failure
					// handling below runs.
					flag = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!flag) {
						unify = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = BuildImports(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unify.getHead()), globals);
						break;
					}
					unify = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					flag = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!flag) {
						unify = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = BuildClassesAndEnums(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unify.getHead()), globals);
						break;
					}
					unify = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}
			// Failure handling, reached only when unify is theEmptyStream. CallXOperator gets
			// theEmptyStream, any other SymbolAtom exp is returned as the result, and anything
			// else raises OutOfTheLanguageException carrying exp.
			flag = !(unify == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!flag) {
				flag = !(exp == SymbolAtoms.CallXOperator);
				if (!flag) {
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					flag = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!flag) {
						res = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps closureid and binds the given environment. Passing null for globals has
		/// no effect, because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new DispatchClosure(closureid, env, null);
		}
	}
}
