/*
 * Turns one constant declaration into its migrated definition, and also provides two smaller entry
 * points; apply picks among the three by closureid. The main body works through variables in the
 * environment that it both reads and writes, such as TypeKeyword, Value, ConstName, NewType,
 * NewValue, Result and flags like ProcessingSubBody. It calls SymbolTableStore, RenamingTable and
 * ReportManager in a fixed order. Type tests use small matchers that return a Frame as the single
 * solution or the empty stream for none, and the alternatives are chained lazily through
 * GenericPromise and resolved in call. Truth is tested by comparing a value's head with
 * Globals.FALSE.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	/// <summary>
	/// A ClosureAtom whose closureid chooses one of three bodies; the other methods are the
	/// matchers and helpers those bodies use, and call resumes the deferred match alternatives.
	/// </summary>
	[Serializable]
	public class ConstDeclarationMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Works through one constant in steps: infer a type, possibly turn a numeric value into a
		/// string, record the constant, settle its possibly renamed name, coerce the value, build
		/// Result and possibly factorize a native constant. Each step ends with forceAllSolutions,
		/// so its stream is evaluated before the next step reads the variables it set. Every FALSE
		/// test compares getHead() by reference with Globals.FALSE, so any other head counts as
		/// true. apply reaches this body for closureid 2 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MigrateConstDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SpecStmt stays TRUE for the whole migration and is cleared only at the end; there is
			// no try/finally, so the reset happens only when the method runs to completion.
			env.setVariable(MigrationSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// Set together with SpecStmt. Next, ValueType is defined by invoking GetType on
			// SymbolTableStore with Value, and NewType is TypeKeyword unless IsUnspecifiedType is
			// TRUE (a void, variant or undef declared type), in which case ValueType is used.
			env.setVariable(MigrationSymbols.MigratingAConstant, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ValueType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewType, (object)IsUnspecifiedType(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.TypeKeyword) : env.lookupVariable(MigrationSymbols.ValueType))).forceAllSolutions();
			// Opens a report entry for ConstName that EndEntity closes. Next, when TypeKeyword
			// equals StringType() and IsNumber(Value) holds, ConvertNumberToString rewrites Value
			// and ValueType, after NewType is already fixed. Inside a sub body,
			// NotifyDeclaredConst records ConstName, ReduceTypeDots(NewType) and the possibly
			// converted Value. NewConstName comes from RenameIfNecessary; outside a sub body it is
			// replaced by GetRenamedName on the qualified name, e.g. module Module1 and constant
			// Max give Module1, DotAtom and Max appended. SetRenamesLocalVar runs only when
			// IsRenamed() holds inside a sub body.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.StartVariable, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((object)((object)env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.IsNumber).apply(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ConvertNumberToString(env, globals)).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.ProcessingSubBody).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.NotifyDeclaredConst, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.NewType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewConstName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.RenamesToName).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((object)((object)env.lookupVariable(MigrationSymbols.ProcessingSubBody).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MigrationSymbols.NewConstName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewConstName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Field, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((object)((object)env.lookupVariable(MigrationSymbols.IsRenamed).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.ProcessingSubBody) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetRenamesLocalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ConstName).crossCons(env.lookupVariable(MigrationSymbols.NewConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewValue, env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.NewType).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((object)env.lookupVariable(MigrationSymbols.GenerateAsVarDecl).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MigrationSymbols.ChangeConstToVar, env.lookupVariable(MigrationSymbols.ConstName))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.DefKeyword).apply(env.lookupVariable(MigrationSymbols.NewConstName).crossCons(env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.NewType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.CompleteConstName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((object)((object)env.lookupVariable(MigrationSymbols.FactorizeNativeDeclarations).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.IsNativeConst).apply(env.lookupVariable(MigrationSymbols.CompleteConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : FactorizeNativeConstant(env, globals)).forceAllSolutions();
			// By here NewValue is ForceType(NewType, Value), ChangeConstToVar has been set to
			// ConstName if GenerateAsVarDecl(NewValue) held, and Result and CompleteConstName are
			// defined. FactorizeNativeConstant runs only when FactorizeNativeDeclarations is on
			// and IsNativeConst(CompleteConstName) holds, and its return value is dropped.
			// EndEntity closes the entry StartVariable opened, so the two must stay paired.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// The flags are cleared in the reverse order from the one in which they were set.
			env.setVariable(MigrationSymbols.MigratingAConstant, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(MigrationSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// Result is DefKeyword applied to NewConstName, ToRes(NewType) and NewValue; a
			// factorized native constant returns the same Result that was also passed to
			// AddNativeReferencedDeclaration.
			return env.lookupVariable(MigrationSymbols.Result);
		}
		/// <summary>
		/// Must run after Result is defined, because it wraps Result in a DefList together with the
		/// segment of PublicModifier() and FinalModifier(). It returns what CommentCurrentStatement
		/// on StatementsControl gives, which MigrateConstDeclaration ignores.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FactorizeNativeConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The stored CurrentNativeImports is replaced by SegmentUnion of its current value and
			// GenImportList().
			env.setVariable(MigrationSymbols.CurrentNativeImports, env.lookupVariable(MigrationSymbols.SegmentUnion).apply(env.lookupVariable(MigrationSymbols.CurrentNativeImports).crossCons(env.lookupVariable(MigrationSymbols.GenImportList).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.AddNativeReferencedDeclaration).apply(env.lookupVariable(MigrationSymbols.DefList).apply(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.PublicModifier).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.FinalModifier).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Logs LogmCommentLine through LogEwi before CommentCurrentStatement is invoked.
			env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmCommentLine).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.CommentCurrentStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// MigrateConstDeclaration calls this when the declared type equals StringType() and
		/// IsNumber(Value) holds. Value is overwritten with NumberToString(Value) first, then
		/// ValueType becomes StringType(); the setVariable result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertNumberToString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(MigrationSymbols.Value, env.lookupVariable(MigrationSymbols.NumberToString).apply(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.ValueType, env.lookupVariable(MigrationSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		/// <summary>
		/// Matches the head of TypeKeyword against the void, variant and undef patterns through
		/// MatchUnspecifiedType, starting from an empty frame, and reduces the outcome to
		/// Globals.TRUE when it is anything but the empty stream, otherwise FALSE. Bindings the
		/// match made, such as Rest, are dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUnspecifiedType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _etmp;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((_etmp = MatchUnspecifiedType(_expr, _cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				_etmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Evaluates MatchVoidType at once and interleaves it with a GenericPromise for label 1;
		/// call turns that label into the variant alternative, which is itself interleaved with
		/// label 0 for the undef alternative. The later alternatives are therefore deferred until
		/// the stream is consumed, and _cnext hands each one the same incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnspecifiedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cnext = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _epret = null;
			_epret = MatchVoidType(exp, cframe, env, globals);
			return _epret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, _cnext, env, globals}));
		}
		/// <summary>
		/// Reached through call with label 0; forwards unchanged to MatchUndefType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefTypeAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchUndefType(exp, cframe, env, globals);
		}
		/// <summary>
		/// Reached through call with label 1; forwards unchanged to MatchVariantType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantTypeAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchVariantType(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches an UndefType compound with any arguments: a null from wfeFunctorCheckExpression
		/// means the functor differs and yields the empty stream; otherwise the argument list (cdr)
		/// goes to MatchUndefTypeArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.UndefType)) != null)
			{
				return MatchUndefTypeArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the argument list both as the expression and as the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUndefTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindUndefTypeRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom that runs from exp to nil, covering the whole argument list,
		/// so an UndefType with zero, one or several arguments matches; the extended frame is the
		/// single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUndefTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only the bare VariantType form: MatchVariantTypeArguments returns the frame
		/// unchanged when the argument list is nil and the empty stream otherwise. E.g. VariantType
		/// with no arguments matches, while VariantType with one argument does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.VariantType)) != null)
			{
				return MatchVariantTypeArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as MatchVariantType but for VoidType; MatchUnspecifiedType tries this
		/// alternative first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoidType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.VoidType)) != null)
			{
				return MatchVoidTypeArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoidTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an argument list of exactly one element and binds it to NewValue in a fresh
		/// frame. E.g. (x) yields a frame with NewValue = x, while () and (x y) yield the empty
		/// stream. apply uses it for closureid 1, so this NewValue is what IsGeneratedAsVariable
		/// reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				_cframe = _cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Answers Globals.TRUE or FALSE for whether the constant is emitted as a variable. Inside
		/// a sub body (ProcessingSubBody not FALSE) it answers TRUE only when NewValue is not a
		/// constant expression. At module level it looks up the qualified name (CurrentModuleName,
		/// DotAtom and ConstName appended) in PpinfoConstantsToReadonly with Gethash and answers
		/// TRUE only when that lookup is not null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsGeneratedAsVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition describes the FALSE cases: a constant-expression NewValue inside a sub
			// body, or a null lookup at module level.
			if ((object)env.lookupVariable(MigrationSymbols.ProcessingSubBody).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (object)IsNewValueConstantExpression(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (object)env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Gethash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ConstName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.PpinfoConstantsToReadonly).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Tests whether the head of NewValue is of type ConstantExpression through
		/// MatchConstantExpression on an empty frame, giving Globals.TRUE on a match and FALSE
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNewValueConstantExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr = env.lookupVariable(MigrationSymbols.NewValue).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _etmp;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((_etmp = MatchConstantExpression(_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				_etmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns cframe unchanged as the single solution when AMHelper.isType accepts expr as
		/// ConstantExpression, and the empty stream otherwise; it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.ConstantExpression, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body for closureid 0 with no arguments. Replaces DimListDecls with DimListInsDecl
		/// applied to FALSE, TypeKeyword, Self and the current DimListDecls, and returns the result
		/// of setVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InsertDimListDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(MigrationSymbols.DimListDecls, env.lookupVariable(MigrationSymbols.DimListInsDecl).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.Self).crossCons(env.lookupVariable(MigrationSymbols.DimListDecls).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		/// <summary>
		/// Resumes a GenericPromise this closure created; state holds exp, frame, env and globals
		/// in that order. Label 1 runs the variant alternative and interleaves a further promise
		/// for label 0, while label 0 runs the undef alternative and ends the chain. Any other
		/// label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ret = null;
			switch(label)
			{
				case 1:
					__ret = MatchVariantTypeAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 0:
					__ret = MatchUndefTypeAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return __ret;
		}
		/// <summary>
		/// Chooses the body apply runs: 0 for InsertDimListDeclaration, 1 for
		/// IsGeneratedAsVariable, 2 for MigrateConstDeclaration; getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Hands env to the base class and stores cid; globals is not kept.
		/// </summary>
		public ConstDeclarationMigrationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid after matching args: ids 0 and 2 need an empty argument list and
		/// id 1 needs exactly one argument. A matching case runs its body in env adjoined with the
		/// matched frame. When the match fails, exp decides the outcome: CallxOperator yields the
		/// empty stream, any other SymbolAtom is returned as is, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match__ = null;
			bool __continue = false;
			switch(closureid)
			{
				case 2:
					__continue = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!__continue)
					{
						match__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The empty frame adds no bindings, so the body reads its inputs from
						// variables already reachable through env.
						_ret = MigrateConstDeclaration(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match__.getHead()), globals);
					}
					else
					{
						match__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					match__ = MatchSingleArgument(args, env, globals);
					__continue = match__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__continue)
					{
						// Adjoining the frame from MatchSingleArgument makes NewValue visible to
						// IsGeneratedAsVariable and, through it, to IsNewValueConstantExpression.
						_ret = IsGeneratedAsVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match__.getHead()), globals);
					}
					break;
				case 0:
					__continue = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!__continue)
					{
						match__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_ret = InsertDimListDeclaration(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match__.getHead()), globals);
					}
					else
					{
						match__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Recomputed after the switch, so only a failed match, signalled by the empty stream,
			// falls through to the handling below.
			__continue = !(match__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!__continue)
			{
				// exp is compared by reference with CallxOperator.
				__continue = !(exp == MigrationSymbols.CallxOperator);
				if (!__continue)
				{
					_ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__continue = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!__continue)
					{
						_ret = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return _ret;
		}
		/// <summary>
		/// Rebinds the same closure body to another environment; globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConstDeclarationMigrationClosure(closureid, env, null);
		}
	}
}
