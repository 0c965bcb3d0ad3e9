/*
 * Implements four closure bodies of a typer corrector behind one ClosureAtom, and apply picks
 * among them by closureid. Id 3 stores its single argument under Modules, id 2 loads ten project
 * arguments and prepares the typer state, id 1 drives the assessment manager, and id 0 clears that
 * state. For ids 2 and 3, a frame builder first checks the shape of the argument list and binds
 * each argument to a symbol; ids 0 and 1 accept only an empty list. Each body runs in env extended
 * with that frame and works on shared state through SymbolCatalog variables. When the arguments
 * don't fit, apply falls back to the expression it was given.
 */
namespace TyperCorrector 
{ 
	using Object = System.Object;
	
	/// <summary>
	/// Serializable closure whose body is chosen per instance by closureid; getcopy rebinds the
	/// same id to another environment.
	/// </summary>
	[System.Serializable] 
	public  class TypeCheckClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		// == TypeCheckClosure ==
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SingleArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals  )
		                                                                                                                                    {
			// Argument matcher for id 3. It starts from the empty PairFrame and, on a match, adds
			// a single binding of Mod to the argument.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The list must hold exactly one element, meaning it is non-nil and its tail is nil.
			// For (a) this binds Mod to a; for () or (a b) it returns theEmptyStream, which apply
			// reads as no match. exp.car is read only after that check passes.
			return ( (Object)exp == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Object)exp.cdr == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		} //- SingleArgFrame -
		
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Body for id 3. It runs in env adjoined with the SingleArgFrame frame, so Mod
			// resolves to the call's argument, and that value is written to Modules. The stream
			// from setVariable is the closure's result.
			return env.setVariable(SymbolCatalog.Modules, env.lookupVariable(SymbolCatalog.Mod));
		} //-- StoreArgument --
		
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TenArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals  )
		                                                                                                                                    {
			// Argument matcher for id 2; on a match it chains ten bindings onto the empty
			// PairFrame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly ten arguments are required; any other length gives theEmptyStream. Arguments
			// bind by position: 1 SourceDir, 2 ProjectName, 3 TmpDirArg, 4 SourceFilesArg, 5 Tenv,
			// 6 Penv, 7 ReportFilename, 8 SupportAssessing, 9 CorrectTypes, 10
			// CurPrjPreProcessFile. Each (exp = exp.cdr) moves exp one cell on as the chained
			// calls evaluate left to right. After the ninth binding exp sits on element nine, so
			// exp.cdr.car is element ten. Reordering the calls would shift the value of every
			// later symbol.
			return ( exp.Length() != 10 )?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SourceDir, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ProjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TmpDirArg, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SourceFilesArg, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Tenv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Penv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ReportFilename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SupportAssessing, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CorrectTypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp = exp.cdr).car)).addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CurPrjPreProcessFile, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.cdr.car));
		} //- TenArgFrame -
		
		
		/// <summary>
		/// Body for id 2. It first copies the bound arguments into the shared state variables and
		/// then works through TyperEnv; the copies must come first because every later step reads
		/// TyperEnv. Each statement's stream is forced with forceAllSolutions and its value
		/// dropped, so the statements run for their effects in this order.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.setVariable(SymbolCatalog.Source, env.lookupVariable(SymbolCatalog.SourceDir)).forceAllSolutions();
			env.setVariable(SymbolCatalog.Project, env.lookupVariable(SymbolCatalog.ProjectName)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TmpDir, env.lookupVariable(SymbolCatalog.TmpDirArg)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SourceFiles, env.lookupVariable(SymbolCatalog.SourceFilesArg)).forceAllSolutions();
			// ParentEnv and ExternalParentEnv both receive the same Penv argument.
			env.setVariable(SymbolCatalog.ParentEnv, env.lookupVariable(SymbolCatalog.Penv)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ExternalParentEnv, env.lookupVariable(SymbolCatalog.Penv)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TyperEnv, env.lookupVariable(SymbolCatalog.Tenv)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentPrjPreProcessFile, env.lookupVariable(SymbolCatalog.CurPrjPreProcessFile)).forceAllSolutions();
			// crossCons builds the list of the symbol ListModuleNames and the TyperEnv value, and
			// Eval is applied to it. Eval's result, wrapped in a one-element list, is then the
			// sole argument to SetModules.
			env.lookupVariable(SymbolCatalog.SetModules).apply((env.lookupVariable(SymbolCatalog.Eval).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ListModuleNames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Same pattern, but Eval gets the one-element compound (TyperProjectScopeFullOwner)
			// rather than a bare symbol, and its result goes to SetSymbol.
			env.lookupVariable(SymbolCatalog.SetSymbol).apply((env.lookupVariable(SymbolCatalog.Eval).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.TyperProjectScopeFullOwner, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// SymbolWord is read only after the SetSymbol call above has been forced. Its value
			// then replaces TyperProjectScopeFullOwner, whose compound form was just passed to
			// Eval.
			env.setVariable(SymbolCatalog.TyperProjectScopeFullOwner, env.lookupVariable(SymbolCatalog.SymbolWord)).forceAllSolutions();
			// HashInitial holds Eval's result for (SolvedTypesTable) with TyperEnv. The statement
			// after this calls NotifyTypingAssessment with no arguments unless SupportAssessing,
			// the eighth argument, has FALSE as its head; in that case it yields TRUE and does
			// nothing.
			env.setVariable(SymbolCatalog.HashInitial, env.lookupVariable(SymbolCatalog.Eval).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.SolvedTypesTable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			((Object)env.lookupVariable(SymbolCatalog.SupportAssessing).getHead() == (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(SymbolCatalog.NotifyTypingAssessment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// InitExternalTypeNameCorrection is called with no arguments. The value it returns is
			// not used directly; it is handed to Eval together with TyperEnv.
			env.lookupVariable(SymbolCatalog.Eval).apply((env.lookupVariable(SymbolCatalog.InitExternalTypeNameCorrection).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// SetRecordTypes receives the table held in HashInitial. This must run before
			// HashInitial is reset to nil on the next line, or SetRecordTypes would get nil.
			env.lookupVariable(SymbolCatalog.SetRecordTypes).apply((env.lookupVariable(SymbolCatalog.HashInitial).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.HashInitial, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// The last step passes (SolvedTypesClear) and TyperEnv to Eval. That stream is
			// returned unforced as id 2's result.
			return env.lookupVariable(SymbolCatalog.Eval).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.SolvedTypesClear, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //-- ApplyRules --
		
		
		/// <summary>
		/// Body for id 1, called with no arguments. It creates an assessment manager by calling
		/// AmpTyperAssessmentManager with no arguments and defines it in env as
		/// TyperAssessmentManager. It then drives the manager through Initialize, NotifyResults and
		/// Clean, in that order, each reached through MUtils.the_sexecuting with the manager.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TyperAssessmentManager, env.lookupVariable(SymbolCatalog.AmpTyperAssessmentManager).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// Initialize gets four arguments in order: TyperEnv, ParentEnv, HashInitial and Self.
			// They are looked up at this moment, so the manager sees whatever values the other
			// bodies last left in them.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Initialize, env.lookupVariable(SymbolCatalog.TyperAssessmentManager)).apply(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.ParentEnv).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.HashInitial).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// NotifyResults and then Clean take no arguments; the stream from Clean is returned
			// without being forced.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.NotifyResults, env.lookupVariable(SymbolCatalog.TyperAssessmentManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Clean, env.lookupVariable(SymbolCatalog.TyperAssessmentManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		} //-- SolveProgram --
		
		
		/// <summary>
		/// Body for id 0, called with no arguments. It resets the state variables to nil, except
		/// CorrectingSub, which gets FALSE. The reset includes Modules, set by id 3, and the copies
		/// that ApplyRules makes.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetState(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			(env.setVariable(SymbolCatalog.Project, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.SourceFiles, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.TmpDir, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.Source, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.ParentEnv, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.ExternalParentEnv, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.TyperEnv, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.SymbDeclsToIgnore, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.ProcessingSkeleton, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.ProcessingEvents, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.IsLastTypeArray, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.MustConvertArrayToScalar, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.IsLastTypeInstance, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.CorrectingSub, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.NewVarDecls, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.CurrentModuleNameLower, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.CurrentPmeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.Modules, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// RecordTypes may hold a hash table. The table itself is emptied with ClrHash, but
			// only when IsNull says the variable is not null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recordTypesSet;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recordTypesNull;
			// IsNull's answer becomes a flag: any head other than FALSE means null, giving
			// recordTypesSet = FALSE; otherwise the flag is TRUE. For example, RecordTypes = nil
			// makes IsNull true and the flag FALSE, so the next statement yields TRUE without
			// calling ClrHash.
			if ((Object)(env.lookupVariable(SymbolCatalog.IsNull).apply(((env.lookupVariable(SymbolCatalog.RecordTypes)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				recordTypesNull = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				recordTypesSet = recordTypesNull;
			}
			else
			{
				recordTypesSet = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			((Object)recordTypesSet.getHead() == (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(SymbolCatalog.ClrHash).apply((env.lookupVariable(SymbolCatalog.RecordTypes)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The same null test and ClrHash step apply to HashInitial. Both clearing steps come
			// before the setters below that nil RecordTypes and HashInitial; reversed, IsNull
			// would see nil and skip the clearing.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hashInitialSet;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hashInitialNull;
			if ((Object)(env.lookupVariable(SymbolCatalog.IsNull).apply((env.lookupVariable(SymbolCatalog.HashInitial)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				hashInitialNull = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				hashInitialSet = hashInitialNull;
			}
			else
			{
				hashInitialSet = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			((Object)hashInitialSet.getHead() == (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(SymbolCatalog.ClrHash).apply((env.lookupVariable(SymbolCatalog.HashInitial)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.SymbolWord, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.PlainSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.TyperProjectScopeFullOwner, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.HashInitial, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.RecordTypes, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.CurrentFile, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.setVariable(SymbolCatalog.CurrentAst, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Only the stream from this final setVariable is returned; every earlier statement was
			// forced for its effect.
			return env.setVariable(SymbolCatalog.CurrentSkeleton, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		} //-- ResetState --
		
		/// <summary>
		/// Selects the body that apply runs: 3 single-argument store, 2 ten-argument setup, 1
		/// assessment run, 0 reset. getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// The constructor stores the id and passes env to the ClosureAtom base. globals is not
		/// kept, which is why getcopy can pass null.
		/// </summary>
		public TypeCheckClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid. For ids 2 and 3 a frame builder checks the arguments;
		/// ids 0 and 1 accept only nil arguments. A matching body runs in env.adjoin of the frame's
		/// head. When the arguments don't fit, frame ends as theEmptyStream and the fallback after
		/// the switch sets the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool condition;
			switch (closureid) 
			{
				// One argument is bound to Mod and then written to Modules.
				case 3 :
					frame = SingleArgFrame(args, env, globals);
					condition = ((Object)frame != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (condition)
					{
						// The matcher returns a Flowable; env.adjoin takes its head, cast to
						// Frame, so the body sees the bindings.
						result = StoreArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)frame.getHead()), globals);
					}

					break;
				// Ten arguments, bound by TenArgFrame and used by ApplyRules. Called with nine,
				// TenArgFrame gives theEmptyStream, result stays null here and the fallback sets
				// it.
				case 2 :
					frame = TenArgFrame(args, env, globals);
					condition = ((Object)frame != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (condition)
					{
						result = ApplyRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)frame.getHead()), globals);
					}

					break;
				// Zero-argument form: any non-nil args counts as a mismatch.
				case 1 :
					condition = ((Object)args != (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						// There are no parameters to bind, so the empty PairFrame serves as the
						// frame.
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = SolveProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)frame.getHead()), globals);
					}
					else
					{
						// Marks the mismatch so that the fallback runs.
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				// Reset form, with the same zero-argument check as id 1.
				case 0 :
					condition = ((Object)args != (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResetState(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
			}

			// Fallback for a mismatch. If exp is CallXOperator the result is theEmptyStream; a
			// symbol atom is returned as it is; anything else throws OutOfTheLanguageException.
			// For example, calling id 1 with args (a) and exp a symbol s returns s unevaluated.
			condition = ((Object)frame == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (condition)
			{
				condition = ((Object)exp != (Object)SymbolCatalog.CallXOperator);
				if (!condition)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = ((Object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (condition)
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
		/// Copy for another environment. It keeps the same closureid, so the copy runs the same
		/// body, and passes null for globals because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TyperCorrector.TypeCheckClosure(closureid, env, null);
		}
	}
}
