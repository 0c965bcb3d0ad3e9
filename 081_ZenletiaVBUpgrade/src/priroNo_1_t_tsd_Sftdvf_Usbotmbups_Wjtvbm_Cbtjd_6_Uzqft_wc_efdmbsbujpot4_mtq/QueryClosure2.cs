using Zenletia.Kablok.Runtime;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	[Serializable]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// First, when IsPrintByrefEwi's head is anything but FALSE, LogEwi is called with
		/// LogmDetectedParamarray and ArgName; otherwise the step is just TRUE. Next, RenamedName
		/// is defined as RenameIfNecessary, taken from RenamingTable, applied to IdType of ArgName
		/// and FALSE. The final expression reads RenamedName, so it must be defined here first.
		/// </summary>
		public Flowable BuildParamArrayArgument(Environment env, Globals globals)
		{
			((env.lookupVariable(MigrationSymbols.IsPrintByrefEwi).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmDetectedParamarray).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.RenamedName, MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// ConsSegment receives ArgName and the current DeclaredVars, and its result replaces
			// DeclaredVars. The next step records declaration stats in CodeStats only when
			// SupportTypingAssessment returns a non-FALSE head. It passes the local fully
			// qualified name of ArgName, nil, ParamArrayArgumentType and EmptyAtom.
			env.setVariable(MigrationSymbols.DeclaredVars, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.DeclaredVars).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			((env.lookupVariable(MigrationSymbols.SupportTypingAssessment).apply((Compound) Compound.nil, (Flowable) null, globals).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(MigrationSymbols.AddElementDeclarationStats, env.lookupVariable(MigrationSymbols.CodeStats)).apply(MUtils.the_sexecuting(MigrationSymbols.GetLocalFullyQualifiedName, env.lookupVariable(MigrationSymbols.CodeStats)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp) Compound.nil).crossCons(MUtils.the_sexecuting(MigrationSymbols.ParamArrayArgumentType, env.lookupVariable(MigrationSymbols.CodeStats)).crossCons(((Sexp) AtomTable.EmptyAtom).crossCons(Compound.nil)))), (Flowable) null, globals))).forceAllSolutions();
			// Notifies SymbolTableStore that ArgName is declared with the type
			// ParamArrayType(GetArgType()).
			MUtils.the_sexecuting(MigrationSymbols.NotifyDeclaredVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.ParamArrayType).apply(env.lookupVariable(MigrationSymbols.GetArgType).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// The result is not forced. VbArgParamarray gets the local name that SymbolTableStore
			// renames from RenamedName and ToRes of the argument type, and the caller receives
			// that flowable.
			return env.lookupVariable(MigrationSymbols.VbArgParamarray).apply(MUtils.the_sexecuting(MigrationSymbols.RenamesLocalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.GetArgType).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		public Flowable GetSelf(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.Self);
		}
		/// <summary>
		/// Fills ArgType only when IsNull reports it unset; otherwise the step is TRUE and ArgType
		/// is kept. If IsEmptySegment returns FALSE for TypeKeyword, the type is ArrayType of the
		/// segment's first element. If it returns anything else, ArrayType is applied to
		/// ApplyDeftypes(ArgName). For example, an unset ArgType with an empty TypeKeyword takes
		/// the ApplyDeftypes path.
		/// </summary>
		public Flowable ResolveArgType(Environment env, Globals globals)
		{
			((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.ArgType).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.ArgType, env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.ArrayType).apply(env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals) : env.lookupVariable(MigrationSymbols.ArrayType).apply(env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			// This read comes after the forced assignment, so a newly filled ArgType is returned.
			return env.lookupVariable(MigrationSymbols.ArgType);
		}
		/// <summary>
		/// Picks the body in apply. An id other than 0–2 leaves envextension null, skips the
		/// fallback and returns null.
		/// </summary>
		public int closureid = 0;
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, envextension = null;
			switch ( closureid )
			{
				case 2:
				if ( args == Compound.nil )
				{
					envextension = PairFrame.nil;
					result = BuildParamArrayArgument(env.adjoin((Frame) envextension.getHead()), globals);
				}
				else
				{
					envextension = KStream.theEmptyStream;
				}
				break;
				case 1:
				if ( args == Compound.nil )
				{
					envextension = PairFrame.nil;
					result = GetSelf(env.adjoin((Frame) envextension.getHead()), globals);
				}
				else
				{
					envextension = KStream.theEmptyStream;
				}
				break;
				case 0:
				if ( args == Compound.nil )
				{
					envextension = PairFrame.nil;
					result = ResolveArgType(env.adjoin((Frame) envextension.getHead()), globals);
				}
				else
				{
					envextension = KStream.theEmptyStream;
				}
				break;
			}
			// Reached when a body was called with arguments, since every body here accepts only an
			// empty list.
			if ( envextension == KStream.theEmptyStream )
			{
				if ( exp == MigrationSymbols.CallxOperator )
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The constructor does not use globals, so null is passed and only the environment
		/// changes.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
	}
}
