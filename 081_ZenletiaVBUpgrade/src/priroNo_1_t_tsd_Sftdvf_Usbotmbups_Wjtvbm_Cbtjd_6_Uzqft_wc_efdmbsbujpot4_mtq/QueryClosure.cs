/*
 * Compiled rule closure for a constant declaration: apply picks one of four bodies by closureid
 * and returns theEmptyStream, the call expression or an exception when the arguments do not fit
 * that body. Body 3 binds Modifiers, then ExecuteQuery defines its working variables in the
 * environment and records the constant in several tables: property, symbol, value-hash and
 * renaming, in that order. Body 2 binds TypeName and registers a field renaming. Bodies 1 and 0
 * take no arguments and compute a rename test or a final name from Renames. CheckSolvable and
 * ResolveClause match type and rename forms through small matcher methods, using interleaved
 * streams of frames.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	[System.Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and returns a frame binding Modifiers to it, for example
		/// args (m) gives {Modifiers: m}; args () or (m n) give theEmptyStream, which apply treats
		/// as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil, so it holds for a one-element
			// list only.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return newFrame;
			}
			else
			{
				// The empty stream, not an empty frame, tells apply that the argument count did
				// not fit.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs with Modifiers bound and assumes ConstName, Value, TypeKeyword, CurrentModuleName
		/// and Renames are visible in env. It first defines MapId, MapParams, TargetName and
		/// ParserRename with defaults, forcing each define before the next, and later steps
		/// overwrite them with setVariable. Steps run in a fixed order because later ones read what
		/// earlier ones set: ParserRename must be final before the AddRenaming call near the end.
		/// Returns the ActiveX global registration result, or TRUE when Modifiers is not a global.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.MapId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (AtomTable.MinusOneAtom)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.MapParams, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.TargetName, env.lookupVariable(MigrationSymbols.ConstName)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.ParserRename, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapPairsCondition;
			// The map step runs only when CurrentLibraryName equals DatabaseConstantsName and
			// DefiningAClass is FALSE; if the library differs, the class flag is never read.
			if ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentLibraryName).crossCons(AtomTable.DatabaseConstantsName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				if ((env.lookupVariable(MigrationSymbols.DefiningAClass).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					// Inside a class definition the map step is skipped even for the matching
					// library.
					mapPairsCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					mapPairsCondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			else
			{
				// A different library always skips the map step, whatever DefiningAClass holds.
				mapPairsCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			(mapPairsCondition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : BindPairsAndSolve(env, globals)).forceAllSolutions();
			// Forcing nil when the condition is FALSE makes that line a no-op. BindPairsAndSolve
			// must run before the rename step below, because it sets TargetName and the rename
			// step may replace it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable renameCondition;
			// IsEmptySegment on Renames returning non-FALSE means there is no rename, so the
			// condition becomes FALSE; any non-empty Renames gives TRUE.
			if ((env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				renameCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				// With a rename, BindTrueResult below sets TargetName and ParserRename from
				// RenamesToName. Otherwise ParserRename stays nil, as defined above.
				renameCondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(renameCondition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : BindTrueResult(env, globals)).forceAllSolutions();
			// Marks the qualified key, built by StringAppend from CurrentModuleName, DotAtom and
			// ConstName, with IsAConstant in PropertiesTable. The same three-part key is rebuilt
			// for the value hash and the renaming entry below.
			env.lookupVariable(MigrationSymbols.PutPropCharac).apply(env.lookupVariable(MigrationSymbols.PropertiesTable).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IsAConstant).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			((CheckSolvable(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ByteType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.IntegerType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			// Stores, under the qualified module-and-constant key in GlobalConstsValues, an Epair
			// of a DotType over the IdType of CurrentModuleName and of ConstName, paired with
			// Value.
			env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.GlobalConstsValues).crossCons(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.DotType).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.Context, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ConstKeyword, env.lookupVariable(MigrationSymbols.RenamingTable))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.Key, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.defineVariable(MigrationSymbols.ExtensibilityRename, env.lookupVariable(MigrationSymbols.ExtensibilityRemaning).apply(env.lookupVariable(MigrationSymbols.Context).crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// Records the rename in RenamingTable with Context and Key, defined just above from
			// ConstKeyword and the qualified name. It also passes ConstName, the ParserRename left
			// by the rename step (nil when Renames is empty) and ExtensibilityRename, computed
			// from Context, ConstName and a fresh Segment.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddRenaming, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.Context).crossCons(env.lookupVariable(MigrationSymbols.Key).crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.ParserRename).crossCons(env.lookupVariable(MigrationSymbols.ExtensibilityRename).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
			// Asks ActivexComponentsManager whether Modifiers mark a global variable; the answer
			// decides whether the method ends with a second registration or returns TRUE.
			if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsGlobalVar, env.lookupVariable(MigrationSymbols.ActivexComponentsManager)).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// AddGlobalVar and GetNameAndType are looked up in this branch only, so neither is
				// touched when Modifiers are not global.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable addGlobalVar = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalVar, env.lookupVariable(MigrationSymbols.ActivexComponentsManager));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable getNameAndType = env.lookupVariable(MigrationSymbols.GetNameAndType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound emptyArgs;
				// The one-element argument list holding EmptyAtom is built once and kept in
				// AtomTable.CachedCompound05, so later calls, from this or any other closure,
				// reuse the same Compound.
				if ((AtomTable.CachedCompound05 != null))
				{
					emptyArgs = AtomTable.CachedCompound05;
				}
				else
				{
					// The list is (EmptyAtom), with nil as its tail.
					emptyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomTable.EmptyAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AtomTable.CachedCompound05 = emptyArgs;
				}
				
				// GetNameAndType's result becomes the sole argument to AddGlobalVar, and its
				// stream is returned unforced as ExecuteQuery's result.
				return addGlobalVar.apply(getNameAndType.apply(emptyArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Non-global modifiers end the query with TRUE after all the table updates above.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		
		/// <summary>
		/// Returns TRUE unless matching the head of TypeKeyword yields theEmptyStream. The matcher
		/// accepts a VoidType form with no arguments, a VariantType form with no arguments, or an
		/// UndefType form with any arguments. ExecuteQuery uses TRUE to read the type from Value
		/// rather than from the declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSolvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the TypeKeyword stream is tested; later solutions in that stream
			// are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp var_exp = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from the empty PairFrame, so no prior bindings constrain it.
			if (!((result = this.InterleaveSolutions(var_exp, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries the VoidType form first and interleaves its solutions with a promise labelled 1,
		/// which call later expands into the VariantType form and then, through label 0, the
		/// UndefType form. The later alternatives are deferred until the stream needs them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is kept unchanged for the deferred alternatives, so each alternative
			// starts from the same bindings as the first.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			
			solutions = MatchAssertionForm(exp, cframe, env, globals);
			
			// The promise state array is read back by position in call: expression, frame,
			// environment, globals.
			return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) initFrame, env, globals}));
		}
		/// <summary>
		/// Label 0 target: the last alternative, which delegates to the UndefType match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchFormBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 1 target: delegates to the VariantType match before the UndefType alternative is
		/// interleaved in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchNegationForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds for a form whose functor is UndefType, whatever its arguments, and binds them
		/// all to Rest; any other expression gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.UndefType)) != null)
			{
				// The cdr, the argument list after the functor, is what gets bound; the functor
				// itself is dropped.
				return BindFormSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the same list as both the expression and the segment start, then binds it whole.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddFormSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFormSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps the argument list in a SegmentAtom ending at nil and adds it to the frame as
			// Rest. The extended frame is itself the stream of one solution.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for a VariantType form with no arguments; the tail check below rejects
			// any arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VariantType)) != null)
			{
				return CheckNegationTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty tail returns the unchanged frame as the one solution; a form with
			// arguments, for example VariantType with one argument, gives theEmptyStream.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as the VariantType match, but for the VoidType functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VoidType)) != null)
			{
				return CheckAssertionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the zero-argument VoidType form yields the frame.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by ExecuteQuery when Renames is non-empty. Sets TargetName to the RenamesToName
		/// result, then copies that into ParserRename, so both hold the same value afterwards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first set is forced so TargetName is updated before it is read back on the next
			// line.
			env.setVariable(MigrationSymbols.TargetName, env.lookupVariable(MigrationSymbols.RenamesToName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// The setVariable stream is returned unforced; ExecuteQuery forces it.
			return env.setVariable(MigrationSymbols.ParserRename, env.lookupVariable(MigrationSymbols.TargetName));
		}
		
		/// <summary>
		/// Points MapId at PpinfoFieldOptionsForActivexModules and sets TargetName to the qualified
		/// module-and-constant name. It then builds MapParams from a Segment of that name and
		/// registers the map with PpinfoPutMap. Each set is forced so the next line reads the new
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairsAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(MigrationSymbols.MapId, env.lookupVariable(MigrationSymbols.PpinfoFieldOptionsForActivexModules)).forceAllSolutions();
			env.setVariable(MigrationSymbols.TargetName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// MapParams is built from TargetName just set above; if the order were swapped it
			// would use the ConstName default that ExecuteQuery defined.
			env.setVariable(MigrationSymbols.MapParams, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.TargetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// PpinfoPutMap receives the qualified name, FieldOptionsForActivexModules applied to
			// MapParams as its argument list, MapId, and then MapParams appended as the tail of
			// the argument list.
			return env.lookupVariable(MigrationSymbols.PpinfoPutMap).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.FieldOptionsForActivexModules).apply(env.lookupVariable(MigrationSymbols.MapParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.MapId).crossCons(env.lookupVariable(MigrationSymbols.MapParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Same one-argument rule as MakeArgFrame, binding the single argument to TypeName instead
		/// of Modifiers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeFirstArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs with TypeName bound. When Renames is non-empty it records a Field rename whose key
		/// joins CurrentModuleName, TypeName and ConstName with DotAtom separators. The entry maps
		/// to the RenamesToName result, with nil for the last two slots. Whether or not a rename
		/// was recorded, it returns an Epair of ConstName and the reduced TypeKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSecondaryQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable renameCondition;
			// Non-FALSE from IsEmptySegment means no renames, which skips the AddRenaming call by
			// forcing nil instead.
			if ((env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				renameCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				renameCondition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(renameCondition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddRenaming, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Field, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons(AtomTable.DotAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RenamesToName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			// The returned pair uses ReduceTypeDots on TypeKeyword and never the Value-derived
			// type that ExecuteQuery may choose.
			return env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Zero-argument body: answers FALSE when ConstName equals the RenamesToName result, TRUE
		/// otherwise. For example, a constant renamed to its own name gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// RenamesToName is applied to an empty argument list and compared against ConstName
			// with IsEqual.
			if ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.RenamesToName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return result;
		}
		/// <summary>
		/// Zero-argument body that yields the name to use. With a non-empty Renames it returns
		/// ResolveClause's NewName. Without renames, if GenerateCsharp is non-FALSE and
		/// IsDuplicateElementWithContainer flags ConstName, it returns CurrentModuleName,
		/// UnderscoreAtom and ConstName joined with StringAppend. Otherwise it returns ConstName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// IsDuplicateElementWithContainer is called only when GenerateCsharp is not FALSE; a
			// FALSE GenerateCsharp goes straight to the plain ConstName branch.
			return (env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ResolveClause(env, globals) :
			((env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.IsDuplicateElementWithContainer).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.ConstName)) :
			env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(AtomTable.UnderscoreAtom.crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
		}
		
		/// <summary>
		/// Takes the first element of Renames via SegmentFirst and requires a RenamesToType form
		/// with at least one argument, then returns the first argument as NewName. Any other shape
		/// raises OutOfTheLanguageException with MatchCaseFlag, so EvaluateDisjunction calls this
		/// only when Renames is non-empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x_exp = env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first solution's frame is adjoined; a match yields one frame here, since
			// BindClauseBody does not branch.
			if (!((result = this.MatchClauseHead(x_exp, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the frame to a local copy of env makes NewName and VbctrlFlag visible
				// for the lookup without changing the environment the caller holds.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(MigrationSymbols.NewName);
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.MatchCaseFlag);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-RenamesToType element, or one that is not a compound form, gives
			// theEmptyStream and leads to the exception in ResolveClause.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RenamesToType)) != null)
			{
				return BindClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to NewName and passes the remaining arguments on. For example,
		/// a RenamesToType form with arguments n, a, b binds NewName to n, and the remaining a, b
		/// go on to VbctrlFlag. With no arguments the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				// Advancing past the bound argument means the segment below starts at the second
				// argument, and is nil when there was only one.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindClauseBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds: the rest of the arguments, possibly nil, is wrapped in a SegmentAtom
		/// and bound to VbctrlFlag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VbctrlFlag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Resumes the promises built by InterleaveSolutions. The label chooses the alternative,
		/// and state carries the expression, frame, environment and globals by position.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1:  {
						// Label 1 runs the VariantType alternative and defers the UndefType one
						// behind a label 0 promise with the same state, which yields the order
						// VoidType, VariantType, UndefType.
						return ProcessNegatedForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					}
				case 0:  {
						// Label 0 is the last alternative and creates no further promise.
						return SolveForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					}
				
			}

			return result;
		}
		/// <summary>
		/// Selects which rule body apply runs, 0 to 3; getcopy copies it to the new closure.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; apply receives globals on each call instead.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. Each body first checks its arguments: bodies 3 and 2 need
		/// exactly one, and bodies 1 and 0 need none. On a fit it runs the body in this.env
		/// extended with the new frame and returns that result. On a mismatch it returns
		/// theEmptyStream when exp is CallxOperator, returns exp itself when exp is a SymbolAtom,
		/// and otherwise throws OutOfTheLanguageException carrying exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_succeeds = null;
			
			switch (closureid)
			{
				case (3):
				{
					// A one-element args list gives a frame stream; its head is the frame that
					// adjoin adds to the captured environment.
					test_succeeds = this.MakeArgFrame(args, this.env, globals);
					if (!(test_succeeds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = this.ExecuteQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_succeeds.getHead()), globals);
					}
					break;
				}
				case (2):
				{
					// Same flow as body 3, but the single argument is bound to TypeName and
					// SolveSecondaryQuery runs.
					test_succeeds = this.MakeFirstArgFrame(args, this.env, globals);
					if (!(test_succeeds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = this.SolveSecondaryQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_succeeds.getHead()), globals);
					}
					break;
				}
				case (1):
				{
					// Zero-argument bodies use the empty PairFrame, so the body sees the captured
					// environment plus an empty frame.
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						test_succeeds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = this.EvaluateNotGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_succeeds.getHead()), globals);
					}
					else
					{
						// Passing any argument to a zero-argument body counts as a mismatch and
						// reaches the fallback below.
						test_succeeds = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				}
				case (0):
				{
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						test_succeeds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = this.EvaluateDisjunction(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_succeeds.getHead()), globals);
					}
					else
					{
						// As in body 1, any argument makes body 0 fail into the fallback.
						test_succeeds = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				}
				
			}
			// Reached only after an argument mismatch; on success test_succeeds holds a frame and
			// the body's result is returned as is.
			if (test_succeeds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Identity comparison: only the CallxOperator object itself makes the mismatch an
				// empty result.
				if ((exp == (object) MigrationSymbols.CallxOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol call expression is returned unchanged as the result.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						// Any other expression with mismatched arguments raises
						// OutOfTheLanguageException carrying that expression.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		/// <summary>
		/// Makes a closure with the same closureid over the given environment, so the copy runs the
		/// same body against different bindings; globals is passed as null and the constructor does
		/// not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.QueryClosure(this.closureid, env, null);
		}
	}
}
