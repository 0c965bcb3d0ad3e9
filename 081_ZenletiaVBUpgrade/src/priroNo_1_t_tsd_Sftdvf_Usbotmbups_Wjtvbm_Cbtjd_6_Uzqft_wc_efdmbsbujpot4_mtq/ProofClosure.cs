/*
 * Builds the migrated form of one routine argument, or does its byval bookkeeping, depending on
 * which of two rule bodies the instance holds. apply runs ExecuteQuery when closureid is 1 and
 * InitializeRule when it is 0, and runs either one only for an empty argument list. The bodies
 * pass data through environment variables such as ArgName, TypeKeyword, RenamedName and Result, so
 * the order of statements decides what each step sees. The predicate helpers match a type's head
 * against a type symbol, and InterleaveTypeCheck defers one match through a GenericPromise that
 * call resumes with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator.environments;

using os=System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	/// <summary>
	/// Serializable closure atom whose behaviour is set by closureid; getcopy carries the id over,
	/// so a copy bound to another environment runs the same body.
	/// </summary>
	[System.Serializable]
	public class ProofClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply: 1 runs ExecuteQuery and 0 runs InitializeRule. With any other
		/// value neither case matches, frame stays null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores cid and hands env to the ClosureAtom base. The globals argument is not stored, so
		/// getcopy passing null for it changes nothing here.
		/// </summary>
		public ProofClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Migrates the argument named by ArgName and returns the VbArg bound to Result. Each
		/// statement ends in forceAllSolutions, so its lookups, applications and side effects
		/// happen at that point and in order. The first statement asks the SymbolTableStore,
		/// through IsArgumentChangedToByval, about the key built by StringAppend from
		/// CurrentModuleName, DotAtom and CurrentSubName, together with ArgName. Any head other
		/// than Globals.FALSE triggers MakeByval; FALSE yields Globals.TRUE as a do-nothing value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(((object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsArgumentChangedToByval, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(MigrationSymbols.MakeByval).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// TypeKeyword is loaded from GetArgType here, and every later check reads or rewrites
			// it. This assignment must stay ahead of the type predicates, or they would test
			// whatever TypeKeyword held before.
			env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.GetArgType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// value only feeds isUnsupported in the innermost branch. isUnsupported is assigned on
			// every path of the if chain below, as C# definite assignment requires before it is
			// read.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value, isUnsupported;
			// Three nested tests decide isUnsupported. It becomes Globals.TRUE only when
			// CheckFirstPredicate and CheckSecondPredicate both give a non-FALSE head and
			// IsTypeCompleteNameToActivex gives FALSE for the complete name GetCompleteName
			// returns for TypeKeyword. Each else on the closing line binds to the nearest open if:
			// the first belongs to the ActiveX test and the last to CheckFirstPredicate.
			if(!((object) CheckFirstPredicate(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			if(!((object) CheckSecondPredicate(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			if(!((object) env.lookupVariable(MigrationSymbols.IsTypeCompleteNameToActivex).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Example: both predicates TRUE and the ActiveX test TRUE reach this branch, so
			// isUnsupported is FALSE. The statement after the chain then yields Globals.TRUE and
			// leaves TypeKeyword alone. A TRUE isUnsupported instead calls ResetStateVariable,
			// which logs the argument and swaps TypeKeyword for ObjectType.
			isUnsupported = value;
			}else isUnsupported = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;else isUnsupported = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;else isUnsupported = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			(((object) isUnsupported.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:ResetStateVariable(env, globals)).forceAllSolutions();
			(((object) (((object) env.lookupVariable(MigrationSymbols.IsMigratingNativeDeclaration).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(MigrationSymbols.IsUdt).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmUdtArgOnDeclare).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Lprint, env.lookupVariable(MigrationSymbols.TypeKeyword)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The statement above logs LogmUdtArgOnDeclare with the Lprint text of TypeKeyword
			// through LogEwi. It does so only when IsMigratingNativeDeclaration is not FALSE and
			// IsUdt of TypeKeyword is not FALSE; IsUdt is not called when the first test fails.
			// Reporting for the argument then starts with StartVariable on ReportManager, and
			// EndEntity is sent to the same ReportManager just before returning.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.StartVariable, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			(((object) env.lookupVariable(MigrationSymbols.IsArray).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:ApplyFrameBindings(env, globals)).forceAllSolutions();
			((!((object) HasSecondMatch(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ChangeToInterface, env.lookupVariable(MigrationSymbols.TypeKeyword)).apply(AtomTable.CachedCompound04 ?? (AtomTable.CachedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals):Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			(((object) HasMatchingHead(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// The three statements above adjust TypeKeyword in order, each reading what the
			// previous one left. For an array type, ApplyFrameBindings may rebuild it as ArrayType
			// of FixStringType with the bound Size. A head matching VbUserType gets
			// ChangeToInterface applied with a cached one-element list holding Globals.TRUE. A
			// head matching VbFixlenStringType is replaced by StringType(). This line then passes
			// AddEmptyRangesToArray the module, sub and argument path joined with DotAtom
			// separators, plus the current type, and stores the result back in TypeKeyword.
			env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.AddEmptyRangesToArray).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.RenamedName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The statement above defines RenamedName from RenameIfNecessary on RenamingTable,
			// given IdType of ArgName and Globals.FALSE; Result is later built from it. Here
			// ArgName is combined with the existing DeclaredVars through ConsSegment, and the
			// result is written back to DeclaredVars.
			env.setVariable(MigrationSymbols.DeclaredVars, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.DeclaredVars).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The symbol table is notified with ArgName and the type after ReduceTypeDots, so it
			// sees the type as rewritten above. The next statement, for array types only, calls
			// SetCompleteName on TypeKeyword with the same DotAtom-joined module, sub and argument
			// path.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.NotifyDeclaredVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			(((object) env.lookupVariable(MigrationSymbols.IsArray).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetCompleteName, env.lookupVariable(MigrationSymbols.TypeKeyword)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.VbArg).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((!((object) env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.IsByval).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) || (!((object) env.lookupVariable(MigrationSymbols.IsArray).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && (object) env.lookupVariable(MigrationSymbols.Gethash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.ClassModules).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenamesLocalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Result, defined just above, is VbArg applied to a flag, ToRes of TypeKeyword and
			// RenamesLocalVar of RenamedName. The flag is Globals.TRUE when IsEqual(IsByval,
			// Segment()) is not FALSE, or when IsArray holds and Gethash of CurrentModuleName in
			// ClassModules is FALSE. Example: IsEqual FALSE, IsArray TRUE and Gethash FALSE give
			// TRUE; the same with a non-FALSE Gethash gives FALSE. Gethash runs only after IsEqual
			// fails and IsArray holds, because && binds tighter than || and both short-circuit.
			// This line records the final TypeKeyword on Result.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetOriginalType, env.lookupVariable(MigrationSymbols.Result)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The out-argument marker comes from IsOutparam as it stands in the environment;
			// nothing in this method sets it.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetIsOutArg, env.lookupVariable(MigrationSymbols.Result)).apply(env.lookupVariable(MigrationSymbols.IsOutparam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The argument is a one-element list holding Globals.FALSE. It is built on first use
			// and kept in AtomTable.CachedCompound03, so later calls reuse the same Compound.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetDefaultValueFromVb6, env.lookupVariable(MigrationSymbols.Result)).apply(AtomTable.CachedCompound03 ?? (AtomTable.CachedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Matches the StartVariable call made on the same ReportManager earlier in the method.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			// Returns the value bound to Result, the one the three calls above were made on,
			// rather than anything computed on this line.
			return env.lookupVariable(MigrationSymbols.Result);
		}
		/// <summary>
		/// TRUE when the head of TypeKeyword is a VbFixlenStringType and FALSE otherwise;
		/// ExecuteQuery uses it to decide whether TypeKeyword becomes StringType().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatchingHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchTypeOrEmpty returns its frame argument on success, so this is a reference
			// comparison against KStream.theEmptyStream, not a check of any bindings.
			if(!((object)(result = MatchTypeOrEmpty(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns cframe unchanged when AMHelper.isType accepts expr as VbFixlenStringType, and
		/// KStream.theEmptyStream otherwise; it adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbFixlenStringType, expr, env, globals))
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Same shape as HasMatchingHead but tested against VbUserType. A TRUE answer makes
		/// ExecuteQuery apply ChangeToInterface to TypeKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object)(result = MatchSecondType(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Passes cframe back only when AMHelper.isType accepts expr as a VbUserType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Runs only for array types. It takes the head of GetOnlyType(TypeKeyword), and when that
		/// is a FixStringType form with exactly one argument, it rebuilds TypeKeyword as
		/// ArrayType(FixStringType(Size)). Otherwise it returns Compound.nil and TypeKeyword is not
		/// touched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFrameBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On a match, the head of result is the frame holding the Size binding. Adjoining it
			// lets the Size lookup on the next line find the matched argument; the reassigned env
			// is local to this method.
			if(!((object)(result = ExtractFunctorArgs(head, frame, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) result.getHead());
			// Example: if GetOnlyType yields FixStringType applied to one argument n, Size is
			// bound to n and TypeKeyword becomes ArrayType applied to FixStringType(n).
			return env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.ArrayType).apply(env.lookupVariable(MigrationSymbols.FixStringType).apply(env.lookupVariable(MigrationSymbols.Size).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
			else
			{result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Compound.nil stands for "nothing done"; ExecuteQuery forces it and discards it.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression recognises it as a
		/// FixStringType form. The recognised value is cast to Compound, and its cdr goes to
		/// BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.FixStringType)) != null)
			{return this.BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Size to the only element of exp and returns the extended frame; an argument list
		/// of any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition holds only when exp is not nil and its cdr is nil. Example: (n) binds
			// Size to n, while () and (n m) both give KStream.theEmptyStream.
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Size, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			// Returns the frame addBinding produced, which ApplyFrameBindings adjoins to its
			// environment.
			return cframe;
			}
			else
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Gives TRUE unless the stream from InterleaveTypeCheck is the KStream.theEmptyStream
		/// object itself. It is the first gate on the unsupported-type path in ExecuteQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object)(result = InterleaveTypeCheck(head, frame, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Tries the TypeType pattern now, queues the TypeDotType pattern as a GenericPromise, and
		/// interleaves the two. The deferred branch starts from initialFrame, the frame as passed
		/// in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Immediate branch: a frame with SLiteral bound to the arguments of a TypeType form,
			// or KStream.theEmptyStream.
			result = EvaluateTailFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
			// Label 0 selects the EvaluateExpression branch in call.
			ProofClosure closure = this;int label = 0;
			// call casts state[0] to Sexp, state[1] to Frame, state[2] to Environment and state[3]
			// to Globals. The slots must keep this order and these types, or the casts in call
			// throw InvalidCastException.
			object[] state = new object[4];
			state[0] = exp;
			state[1] = initialFrame;
			state[2] = env;
			state[3] = globals;
			// CheckFirstPredicate only compares the returned object with KStream.theEmptyStream;
			// it does not read the bindings of either branch.
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, label, state));
		}
		/// <summary>
		/// Entry for the deferred branch of InterleaveTypeCheck, reached from call with label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFunctorExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts exp only when it is a TypeDotType form and binds its arguments through
		/// BindSegmentArguments; any other input yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.TypeDotType)) != null)
			{return this.BindSegmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the argument list twice to BindSegment, once as the segment and once as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SLiteral to one SegmentAtom holding the whole argument list. Once the functor
		/// check has passed the match always succeeds, even for an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SLiteral, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// TypeType counterpart of EvaluateFunctorExpression, which InterleaveTypeCheck runs at
		/// once rather than deferring.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.TypeType)) != null)
			{return this.BindTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same binding as BindSegment: SLiteral goes to a SegmentAtom over the full argument list
		/// of the TypeType form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SLiteral, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// TRUE when AMHelper.isType accepts, as CommonDialogTypeName, the head of the complete
		/// name that SymbolTableStore's GetCompleteName returns for TypeKeyword. It is the second
		/// gate before the ActiveX test in ExecuteQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object)(result = MatchTypeFrame(head, frame, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns cframe on a CommonDialogTypeName match and KStream.theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.CommonDialogTypeName, expr, env, globals))
			{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Reached when ExecuteQuery marks the argument unsupported. It logs
		/// LogmCommondialogArgNotSup with ArgName through LogEwi, then sets TypeKeyword to
		/// ObjectType(); the caller forces the value setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetStateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The message is logged before TypeKeyword is replaced, and it carries ArgName rather
			// than the type.
			env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmCommondialogArgNotSup).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			return env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.ObjectType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Second rule body, run when closureid is 0. It defines RenamedName the same way
		/// ExecuteQuery does. If IsEmptySegment(IsByval) is not FALSE it calls UpdateCounter;
		/// otherwise it yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.RenamedName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			(((object) env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsByval).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:UpdateCounter(env, globals)).forceAllSolutions();
			// Returns the environment's Self value, not anything computed in this method.
			return env.lookupVariable(MigrationSymbols.Self);
		}
		/// <summary>
		/// Reads RenamedName, so it must run after the definition in InitializeRule. It sets
		/// IsByval to Segment applied to ByvalType(), then records RenamedName in ModifiedArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateCounter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(MigrationSymbols.IsByval, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ByvalType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// RenamedName is combined with the current ModifiedArgs through ConsSegment and
			// written back; the setVariable result is the method's value.
			return env.setVariable(MigrationSymbols.ModifiedArgs, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(env.lookupVariable(MigrationSymbols.ModifiedArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Resumption hook for the GenericPromise built in InterleaveTypeCheck. Label 0 unpacks the
		/// four state slots into EvaluateExpression; any other label returns null, and arg is not
		/// read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			int index = (int) label;
			if(index.Equals(0))
			{result = EvaluateExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
			}
			return result;
		}
		/// <summary>
		/// Entry point when the closure is invoked, and a body runs only for an empty argument
		/// list. closureid 1 calls ExecuteQuery and 0 calls InitializeRule, each in the inherited
		/// env adjoined with the head of PairFrame.nil. A non-empty list sets frame to
		/// KStream.theEmptyStream, which sends control to the fallback below, the only place exp is
		/// read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool flag;
			switch(closureid)
			{
				case 1:
				{
					// flag is true when arguments were supplied; the body runs only on the false
					// branch.
					flag = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if(!flag)
					{frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Example: calling apply with Compound.nil on an instance whose closureid
						// is 1 returns what ExecuteQuery returns, the Result binding. frame then
						// holds PairFrame.nil rather than KStream.theEmptyStream.
						result = ExecuteQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame.getHead()), globals);
					}else
					{frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
				case 0:
				{
					flag = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if(!flag)
					{frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Same path for closureid 0: the result is InitializeRule's Self value.
						result = InitializeRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame.getHead()), globals);
					}else
					{frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
			}
			// Fallback for a call the body rejected: the result depends on exp, which is first
			// compared by reference with MigrationSymbols.CallxOperator.
			flag = !((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!flag)
			{flag = !((object) exp == (object) MigrationSymbols.CallxOperator);
				// Example: with arguments supplied, exp equal to CallxOperator gives
				// KStream.theEmptyStream. Any other SymbolAtom is returned as the result, and any
				// other value throws OutOfTheLanguageException carrying exp.
				if(!flag)
				{result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else
				{flag = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if(!flag)
					{result = exp;
					}else
					{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// result is null only when closureid is neither 0 nor 1, since frame then stays null
			// and no branch assigns result.
			return result;
		}
		/// <summary>
		/// A copy keeps closureid, so the same body runs against the new env. globals is passed as
		/// null, and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ProofClosure(closureid, env, null);
		}
	}
}
