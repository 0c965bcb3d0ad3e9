/*
 * Defines two rewrite rules, each a type constructor that matches an argument list plus a closure
 * that builds a replacement expression from the matched names. PairTypeConstructor matches two
 * elements and binds Object and Index, and ListBuilderClosure builds a call to
 * OfficeSymbolTable.GetItemDataName with those two as parameters. TripleTypeConstructor matches
 * three elements and binds List, Item and Value. Its QueryClosure either builds a
 * constructor-based AddItem call or a sequence of an AddItem call and an ItemData assignment,
 * depending on the list's resolved type. DefineConstructor registers a constructor, execbody
 * attaches the closure as a method, and the closure's apply builds the result. The static compound
 * caches in OfficeSymbolTable are shared by every instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	/// <summary>
	/// Closure behind PairTypeConstructor's method, registered by execbody under Symbols.ResTo with
	/// id 0.
	/// </summary>
	[System.Serializable]
	public class ListBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the expression percentCall(percentId(GetItemDataName),
		/// percentParam(resArrow(Object), resArrow(Index))) from names looked up in env. Object and
		/// Index are the bindings PairTypeConstructor.match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentCall = env.lookupVariable(Symbols.PercentCall);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentId = env.lookupVariable(Symbols.PercentId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemDataArgs;
			// The single-element argument list is built on the first call and stored in a static
			// field, so every later call and every instance reuses that same Compound.
			if (OfficeSymbolTable.CompoundCache40 != null)
				itemDataArgs = OfficeSymbolTable.CompoundCache40;
			else
			{
				itemDataArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.GetItemDataName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				OfficeSymbolTable.CompoundCache40 = itemDataArgs;
			}
			// Each argument list is a chain of crossCons calls ending in Compound.nil. The two
			// resArrow results therefore form a two-item parameter list, and that list is passed
			// as the second argument of percentCall after the percentId result.
			return percentCall.apply(percentId.apply(itemDataArgs, null, globals).crossCons(env.lookupVariable(Symbols.PercentParam).apply(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Object).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Selects the behaviour in apply. Only 0 has a body, and getcopy carries the value over.
		/// </summary>
		public int closureid = 0;

		public ListBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Accepts only an empty argument list. For args == nil it adjoins a frame to the closure's
		/// environment and returns BuildResult. Otherwise it treats the call as unmatched and falls
		/// back to handling exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			int id = closureid;
			bool check;
			// With any id other than 0, frame stays null and so does not equal theEmptyStream,
			// which skips the fallback and returns null.
			if (id == 0)
			{
				// Compared by reference against the shared nil compound, so only that exact object
				// counts as no arguments.
				check = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!check)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = BuildResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				}
				else
				{
					// Non-empty arguments mark the call as failed, which sends control into the
					// fallback branch below.
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Reached for a failed match. A successful match keeps the result from BuildResult.
			check = !(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!check)
			{
				// An exp equal to Symbols.CallXOperator turns the failure into an empty stream,
				// meaning no solutions, instead of an error.
				check = !(exp == Symbols.CallXOperator);
				if (!check)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned unchanged as the result. Everything else cannot
					// be handled and raises OutOfTheLanguageException carrying exp.
					check = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!check)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the closure to another environment, keeping closureid. The globals argument is
		/// null because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ListBuilderClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor for two-element forms, registered both under the functor passed to
	/// DefineConstructor and under Symbols.RVbItemdata.
	/// </summary>
	[System.Serializable]
	public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The constructor itself also defines Symbols.RVbItemdata, so one call leaves two bindings
		/// to the same instance in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}

		/// <summary>
		/// The IsInitialized check adds the ResTo method only for an environment that is not yet
		/// initialized, so repeated executions do not rebind it.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.ResTo, new ListBuilderClosure(0, env, globals));
			}
		}

		/// <summary>
		/// Binds positionally. For an input of (lst 3), the frame binds Object to lst and Index to
		/// 3, while an input of (lst 3 x) or (lst) returns theEmptyStream as a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked first, so the car and cdr steps below always have two cells to
			// read.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Object, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Index, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The base gets Symbols.Vb6ListboxItemdata while type is set to Symbols.RVbItemdata, the
		/// same symbol this instance is registered under.
		/// </summary>
		public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.Vb6ListboxItemdata)
		{
			env = e;
			globals = g;
			type = Symbols.RVbItemdata;
			// Registering here, rather than only in DefineConstructor, makes the instance
			// reachable by its type symbol even when it is created directly.
			e.defineVariable(Symbols.RVbItemdata, this);
		}
	}

	/// <summary>
	/// Closure behind TripleTypeConstructor's method, registered under Symbols.ToRes with id 0. It
	/// reads List, Item and Value from the environment.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// First resolves and stores the list's type, then chooses between two output shapes. If
		/// the type is accepted as a user type and extends OfficeSymbolTable.VirtualListBoxName,
		/// the result is an AddItem call on a newly constructed item. Otherwise the result is a
		/// two-step sequence of AddItem followed by an ItemData assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions evaluates the lookup fully before it is stored as TypeList.
			// HasSolution and the TypeExtendsP check below both read TypeList, so this step must
			// come first.
			env.defineVariable(Symbols.TypeList, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableRoot)).apply(env.lookupVariable(Symbols.List).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// The conditional short-circuits. When HasSolution yields FALSE, the TypeExtendsP
			// query on the complete type name is never evaluated and the test fails directly.
			if ((HasSolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.TypeExtendsP, env.lookupVariable(Symbols.SymbolTableRoot)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRoot)).apply(env.lookupVariable(Symbols.TypeList).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(OfficeSymbolTable.VirtualListBoxName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addItem = env.lookupVariable(Symbols.Vb6ListboxAddItem);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable listRef = env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.List).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFn = env.lookupVariable(Symbols.New);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFn = env.lookupVariable(Symbols.Constructor);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listBoxItemArgs;
				// Lazily cached argument list holding OfficeSymbolTable.ListBoxItemName. The same
				// caching pattern is used for the AddItem, ItemData and NewIndex names below.
				if (OfficeSymbolTable.CompoundCache41 != null)
					listBoxItemArgs = OfficeSymbolTable.CompoundCache41;
				else
				{
					listBoxItemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.ListBoxItemName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					OfficeSymbolTable.CompoundCache41 = listBoxItemArgs;
				}
				// Builds addItem(listRef, new(constructor(ListBoxItemName),
				// param(forceType(stringRef(), Item), forceType(integerRef(),
				// getDefaultPropsToScalar(Value))))). Item is thus passed as a string and Value,
				// reduced to a scalar, as an integer.
				result = addItem.apply(listRef.crossCons(newFn.apply(constructorFn.apply(listBoxItemArgs, null, globals).crossCons(env.lookupVariable(Symbols.Param).apply(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.StringRef).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.IntegerRef).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Each helper is looked up into its own local, even when the same symbol was
				// already looked up, so every subexpression gets its own value.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(Symbols.Seq);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addArrow = env.lookupVariable(Symbols.ArrowRes);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addCallRef = env.lookupVariable(Symbols.CallRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addDotRef = env.lookupVariable(Symbols.DotRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addList = env.lookupVariable(Symbols.List);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addIdRef = env.lookupVariable(Symbols.IdRef);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addItemArgs;
				if (OfficeSymbolTable.CompoundCache44 != null)
					addItemArgs = OfficeSymbolTable.CompoundCache44;
				else
				{
					addItemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.AddItemName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					OfficeSymbolTable.CompoundCache44 = addItemArgs;
				}
				// First step: a call of the AddItem member on List, with Item as its parameter
				// list and Globals.TRUE as the final argument of the call reference.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addItemCall = addArrow.apply(addCallRef.apply(addDotRef.apply(addList.crossCons(addIdRef.apply(addItemArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListRef).apply(env.lookupVariable(Symbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignArrow = env.lookupVariable(Symbols.ArrowRes);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsRef = env.lookupVariable(Symbols.EqualsRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDataCallRef = env.lookupVariable(Symbols.CallRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDataDotRef = env.lookupVariable(Symbols.DotRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDataList = env.lookupVariable(Symbols.List);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDataIdRef = env.lookupVariable(Symbols.IdRef);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemDataArgs;
				if (OfficeSymbolTable.CompoundCache43 != null)
					itemDataArgs = OfficeSymbolTable.CompoundCache43;
				else
				{
					itemDataArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.ItemDataName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					OfficeSymbolTable.CompoundCache43 = itemDataArgs;
				}
				// ItemData member access on List, which becomes the call target on the left side
				// of the assignment below.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDataAccess = itemDataDotRef.apply(itemDataList.crossCons(itemDataIdRef.apply(itemDataArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramListRef = env.lookupVariable(Symbols.ParamListRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable parenRef = env.lookupVariable(Symbols.ParenRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newIndexDotRef = env.lookupVariable(Symbols.DotRef);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newIndexList = env.lookupVariable(Symbols.List);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newIndexIdRef = env.lookupVariable(Symbols.IdRef);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newIndexArgs;
				if (OfficeSymbolTable.CompoundCache48 != null)
					newIndexArgs = OfficeSymbolTable.CompoundCache48;
				else
				{
					newIndexArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.NewIndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					OfficeSymbolTable.CompoundCache48 = newIndexArgs;
				}
				// Builds seq(addItemCall, assign(equals(call(List.ItemData, (List.NewIndex)),
				// Value))). The assignment therefore targets the ItemData entry indexed by the
				// list's NewIndex, after the AddItem step.
				result = seq.apply(addItemCall.crossCons(assignArrow.apply(equalsRef.apply(itemDataCallRef.apply(itemDataAccess.crossCons(paramListRef.apply(parenRef.apply(newIndexDotRef.apply(newIndexList.crossCons(newIndexIdRef.apply(newIndexArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			return result;
		}

		/// <summary>
		/// Reports as Globals.TRUE or Globals.FALSE whether the first element of TypeList passes
		/// MatchTypeFrame. Only the head is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeHead = env.lookupVariable(Symbols.TypeList).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			// MatchTypeFrame signals failure with theEmptyStream, so any other return, including
			// the passed-in empty frame, counts as a match.
			if (!((matched = MatchTypeFrame(typeHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Succeeds, returning cframe unchanged, only when AMHelper.isType accepts expr as
		/// Symbols.VbUserType. Otherwise it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbUserType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public int closureid = 0;

		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same dispatch as ListBuilderClosure.apply. An empty argument list with id 0 runs
		/// RunQuery on an adjoined environment, and a non-empty list falls back to the
		/// CallXOperator, symbol or exception handling.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			int id = closureid;
			bool check;
			if (id == 0)
			{
				check = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!check)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Only a failed match gets here. With a non-zero id, frame is null, nothing runs and
			// null is returned.
			check = !(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!check)
			{
				check = !(exp == Symbols.CallXOperator);
				if (!check)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					check = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!check)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Keeps closureid and binds the copy to the given environment. Globals are not carried
		/// over because the constructor ignores them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor for three-element forms, registered under the given functor and under
	/// Symbols.VbSimplifiedAddItem.
	/// </summary>
	[System.Serializable]
	public class TripleTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Creating the instance also defines Symbols.VbSimplifiedAddItem, so env ends up with two
		/// names for it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TripleTypeConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// The ToRes method is attached only to an uninitialized environment, which avoids
				// redefining it on later executions.
				env.defineMethod(Symbols.ToRes, new QueryClosure(0, env, globals));
			}
		}

		/// <summary>
		/// Binds List, Item and Value in order, so (lb "a" 5) yields List=lb, Item="a", Value=5.
		/// Any length other than 3 returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.List, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The base receives Symbols.VbSimplifiedAddItemRef, while type and the registration in e
		/// both use Symbols.VbSimplifiedAddItem.
		/// </summary>
		public TripleTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.VbSimplifiedAddItemRef)
		{
			env = e;
			globals = g;
			type = Symbols.VbSimplifiedAddItem;
			e.defineVariable(Symbols.VbSimplifiedAddItem, this);
		}
	}
}
