/*
 * Maps numeric branch labels to results for a closure, either returning fixed truth constants or
 * building syntax trees from keyword constructors looked up in the current environment. Each tree
 * is assembled from the inside out: a looked-up constructor is applied to an argument list made by
 * chaining crossCons calls that end in Compound.nil. Most tree-building branches then pass the
 * finished tree to the AddPreStats operation obtained from the environment's StatementsControl
 * value. The return value of that operation becomes the branch result, while the two
 * ExecuteNonQuery branches return their tree directly. Single-name lists are created lazily on
 * AdoMappings and shared by every later call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	public partial class ADODB_Command_Execute : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects a branch by label and evaluates it against env and globals. Only labels 107 to
		/// 138 are handled, and every other label leaves the result null. Each branch relies on env
		/// binding every reserved symbol it looks up, since the keyword constructors and operands
		/// come from env and are not fixed here.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Stays null when no case matches, so an unknown label yields null and not an
			// exception.
			Flowable result = null;
			
			#region dispatcher
			switch (label)
			{
				// The constant branches return the shared Globals.TRUE or Globals.FALSE objects
				// without reading env.
				case 137:
					result = Globals.TRUE;
					break;
				// Builds an assignment whose target is the CommandTypeMemberName member of the
				// ArrowRes form of X, and whose value is the ArrowRes form of TheOptions. Label
				// 116 builds the identical tree.
				case 138:
					// The outer apply receives a one-element list: the assignment tree crossCons'd
					// onto Compound.nil, so AddPreStats gets exactly one statement.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.CommandTypeMemberNameList ?? (AdoMappings.CommandTypeMemberNameList = new Compound(
						AdoMappings.CommandTypeMemberName,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.TheOptions).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 135:
					result = Globals.TRUE;
					break;
				case 136:
					result = Globals.FALSE;
					break;
				case 133:
					result = Globals.TRUE;
					break;
				case 134:
					// Delegates to EvaluateStatementRule with the same env and globals, and its
					// return value becomes the result unchanged.
					result = EvaluateStatementRule(env, globals);
					break;
				case 131:
					result = Globals.TRUE;
					break;
				case 132:
					result = Globals.FALSE;
					break;
				case 129:
					// Builds an assignment of a New expression to RsArrow. New is applied to a
					// two-element list: the constructor form of DataSetTypeName and the
					// ParamKeyword form of DslKey. Each `??` creates its single-element list only
					// the first time it is needed and stores it on AdoMappings. Later evaluations
					// reuse that Compound instead of allocating a new one. Label 107 builds the
					// identical tree.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.RsArrow).crossCons(
						env.lookupVariable(ReservedSymbols.NewKeyword).apply(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ParamKeyword).apply(
						AdoMappings.DslKeyList ?? (AdoMappings.DslKeyList = new Compound(
						AdoMappings.DslKey,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 130:
					// Builds a DefKeyword form with three arguments. The first is the value GetStr
					// returns for the binding of Variable, called with an empty list. The second
					// is the constructor form of DataSetTypeName. The third is the same New
					// expression that label 129 assigns. Label 108 builds the identical tree.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.DefKeyword).apply(
						MUtils.the_sexecuting(ReservedSymbols.GetStr, env.lookupVariable(ReservedSymbols.Variable)).
						apply(Compound.nil, null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.NewKeyword).apply(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ParamKeyword).apply(
						AdoMappings.DslKeyList ?? (AdoMappings.DslKeyList = new Compound(
						AdoMappings.DslKey,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil))),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 127:
					// Builds a call whose callee is the FillCall member reached through the
					// identifier form of AdapName, with RsArrow as its one argument. The call is
					// then handed to AddPreStats as a statement.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						env.lookupVariable(ReservedSymbols.AdapName).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.FillCallList ?? (AdoMappings.FillCallList = new Compound(
						AdoMappings.FillCall,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.RsArrow).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 128:
					// Wraps the call from label 127 in an assignment whose target is the ArrowRes
					// form of TheRecordsAffected, so the call becomes the assigned value.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						env.lookupVariable(ReservedSymbols.AdapName).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.FillCallList ?? (AdoMappings.FillCallList = new Compound(
						AdoMappings.FillCall,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.RsArrow).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 125:
					result = Globals.FALSE;
					break;
				case 126:
					// The result is whatever the IsVbIdentifier function bound in env returns when
					// given a one-element list holding TheRecordsAffected. Label 120 performs the
					// same test.
					result = env.lookupVariable(ReservedSymbols.IsVbIdentifier).apply(env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(Compound.nil), null, globals
						);
					break;
				case 123:
					result = Globals.TRUE;
					break;
				case 124:
					result = Globals.FALSE;
					break;
				case 121:
					// Returns the tree itself instead of passing it to AddPreStats. The tree is a
					// call of the ExecuteNonQueryCall member on the ArrowRes form of X.
					// FuncallKeyword receives a one-element list holding only that member access,
					// so the built call has no arguments.
					result = env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.ExecuteNonQueryCallList ?? (AdoMappings.ExecuteNonQueryCallList = new Compound(
						AdoMappings.ExecuteNonQueryCall,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 122:
					// Builds the same call as label 121 and uses it as the value assigned to the
					// ArrowRes form of TheRecordsAffected. The assignment is returned directly,
					// without AddPreStats.
					result = env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.ExecuteNonQueryCallList ?? (AdoMappings.ExecuteNonQueryCallList = new Compound(
						AdoMappings.ExecuteNonQueryCall,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil)),
						null, globals
						);
					break;
				case 119:
					result = Globals.FALSE;
					break;
				case 120:
					// Same IsVbIdentifier test on TheRecordsAffected as label 126.
					result = env.lookupVariable(ReservedSymbols.IsVbIdentifier).apply(env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(Compound.nil), null, globals
						);
					break;
				case 117:
					result = Globals.TRUE;
					break;
				case 118:
					result = Globals.FALSE;
					break;
				case 115:
					result = Globals.TRUE;
					break;
				case 116:
					// Builds the same CommandTypeMemberName assignment as label 138 and passes it
					// to AddPreStats.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.DotKeyword).apply(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.IdKeyword).apply(
						AdoMappings.CommandTypeMemberNameList ?? (AdoMappings.CommandTypeMemberNameList = new Compound(
						AdoMappings.CommandTypeMemberName,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ArrowRes).apply(
						env.lookupVariable(ReservedSymbols.TheOptions).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 113:
					result = Globals.TRUE;
					break;
				case 114:
					result = Globals.FALSE;
					break;
				case 111:
					result = Globals.TRUE;
					break;
				case 112:
					// Delegates to EvaluateCallRule with the same env and globals, and its return
					// value becomes the result unchanged.
					result = EvaluateCallRule(env, globals);
					break;
				case 109:
					result = Globals.TRUE;
					break;
				case 110:
					result = Globals.FALSE;
					break;
				case 107:
					// Builds the same assignment of a new DataSetTypeName object to RsArrow as
					// label 129, reusing the cached name lists on AdoMappings.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.AssignKeyword).apply(
						env.lookupVariable(ReservedSymbols.RsArrow).crossCons(
						env.lookupVariable(ReservedSymbols.NewKeyword).apply(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ParamKeyword).apply(
						AdoMappings.DslKeyList ?? (AdoMappings.DslKeyList = new Compound(
						AdoMappings.DslKey,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
				case 108:
					// Builds the same DefKeyword form as label 130. GetStr is evaluated again on
					// each call, so the name reflects the current binding of Variable.
					result = MUtils.the_sexecuting(ReservedSymbols.AddPreStats,
						env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
						env.lookupVariable(ReservedSymbols.DefKeyword).apply(
						MUtils.the_sexecuting(ReservedSymbols.GetStr, env.lookupVariable(ReservedSymbols.Variable)).
						apply(Compound.nil, null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.NewKeyword).apply(
						env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(
						AdoMappings.DataSetTypeNameList ?? (AdoMappings.DataSetTypeNameList = new Compound(
						AdoMappings.DataSetTypeName,
						Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(ReservedSymbols.ParamKeyword).apply(
						AdoMappings.DslKeyList ?? (AdoMappings.DslKeyList = new Compound(
						AdoMappings.DslKey,
						Compound.nil)),
						null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil))),
						null, globals).crossCons(Compound.nil),
						null, globals
						);
					break;
			}
			#endregion
			
			// Returns the branch value, or null when the label matched no case.
			return result;
		}
	}
}
