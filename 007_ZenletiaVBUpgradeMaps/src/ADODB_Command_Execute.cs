/*
 * Builds, for the runtime's expression evaluator, the pieces that turn an ADODB Command.Execute
 * call into C#. Each label of ifmethod is one step: a constant TRUE or FALSE, a test on
 * TheRecordsAffected, TheOptions or TheParameters, or an expression tree made by applying keyword
 * functions looked up in env. Tests are chained with flatmap into ifinternalfunction objects. Each
 * of these carries two more labels of this same switch together with this, env and globals, so
 * evaluation re-enters ifmethod at one of them. Some steps emit statements through AddPreStats on
 * StatementsControl: one sets the command's CommandType from TheOptions, another appends a
 * parameter, and others yield the ExecuteNonQuery call, either alone or assigned to the
 * records-affected target.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps
{
	public partial class ADODB_Command_Execute : ClosureAtom
	{

		/// <summary>
		/// Returns the Flowable for one step label; a label with no case leaves result at
		/// default(Flowable). Argument lists are built by crossCons onto Compound.nil, so
		/// a.crossCons(b.crossCons(Compound.nil)) is the two-element list (a b) that apply
		/// receives.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			switch (label)
			{
				case 221 :
					// Segment is called with an empty argument list.
					result = env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals);
					break;
				case 222 :
					// Segment gets one argument: the value chosen after GenerateCSharp, either the
					// result of BuildCSharpRecordsAffected (label 214) or the existing
					// ResRecordsAffected (label 213).
					result = env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.GenerateCSharp).flatmap(new ifinternalfunction(214, 213, this, env, globals)).crossCons(Compound.nil), null, globals);
					break;
				case 219 :
					result = Globals.FALSE;
					break;
				case 220 :
					// Two-stage test. IsEqual compares TheRecordsAffected with DefaultValueType().
					// Cases 215 and 216 only return TRUE or FALSE, so the first stage reduces the
					// comparison to one of those constants. The second stage then either gives
					// FALSE (217) or asks IsVbIdentifier about TheRecordsAffected (218).
					result = env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.TheRecordsAffected).crossCons(env.lookupVariable(SymbolAtoms.DefaultValueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(216, 215, this, env, globals)).flatmap(new ifinternalfunction(218, 217, this, env, globals));
					break;
				case 217 :
					result = Globals.FALSE;
					break;
				case 218 :
					result = env.lookupVariable(SymbolAtoms.IsVbIdentifier).apply(env.lookupVariable(SymbolAtoms.TheRecordsAffected).crossCons(Compound.nil), null, globals);
					break;
				case 215 :
					result = Globals.TRUE;
					break;
				case 216 :
					result = Globals.FALSE;
					break;
				case 213 :
					result = env.lookupVariable(SymbolAtoms.ResRecordsAffected);
					break;
				case 214 :
					result = this.BuildCSharpRecordsAffected(env, globals);
					break;
				case 211 :
					result = Globals.TRUE;
					break;
				case 212 :
					// Emits a pre-statement that assigns the command's CommandType. The target is
					// Dot(CmdArrow, Id CommandType), and the value is TheOptions wrapped by
					// ForceType with the type ADODB.CommandTypeEnum that TypeDot builds from two
					// IdType nodes.
					Flowable _6266 = MUtils.the_sexecuting(SymbolAtoms.AddPreStats, env.lookupVariable(SymbolAtoms.StatementsControl));
					Flowable _6267 = env.lookupVariable(SymbolAtoms.AssignKeyword);
					Flowable _6268 = env.lookupVariable(SymbolAtoms.DotKeyword);
					Flowable _6269 = env.lookupVariable(SymbolAtoms.CmdArrow);
					Flowable _6270 = env.lookupVariable(SymbolAtoms.IdKeyword);
					Compound _6271;
					// Each AdoUpgradeMaps list is a one-element Compound around its atom. It is
					// built on first use and cached in the static field, so later calls reuse the
					// same Compound.
					if (AdoUpgradeMaps.CommandTypeList == null)
					{
						AdoUpgradeMaps.CommandTypeList = new Compound(AdoUpgradeMaps.CommandTypeAtom, Compound.nil);
					}
					_6271 = AdoUpgradeMaps.CommandTypeList;
					Flowable _6272 = _6268.apply(_6269.crossCons(_6270.apply(_6271, null, globals).crossCons(Compound.nil)), null, globals);
					Flowable _6273 = env.lookupVariable(SymbolAtoms.ForceType);
					Flowable _6274 = env.lookupVariable(SymbolAtoms.TypeDot);
					Flowable _6275 = env.lookupVariable(SymbolAtoms.IdType);
					Compound _6276;
					if (AdoUpgradeMaps.AdodbList == null)
					{
						AdoUpgradeMaps.AdodbList = new Compound(AdoUpgradeMaps.AdodbAtom, Compound.nil);
					}
					_6276 = AdoUpgradeMaps.AdodbList;
					Flowable _6277 = _6275.apply(_6276, null, globals);
					Flowable _6278 = env.lookupVariable(SymbolAtoms.IdType);
					Compound _6279;
					if (AdoUpgradeMaps.CommandTypeEnumList == null)
					{
						AdoUpgradeMaps.CommandTypeEnumList = new Compound(AdoUpgradeMaps.CommandTypeEnumAtom, Compound.nil);
					}
					_6279 = AdoUpgradeMaps.CommandTypeEnumList;
					// From the inside out, ForceType(type, TheOptions) becomes the value of
					// Assign, and that Assign node is the single argument passed to the
					// AddPreStats function.
					result = _6266.apply(_6267.apply(_6272.crossCons(_6273.apply(_6274.apply(_6277.crossCons(_6278.apply(_6279, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.TheOptions).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					break;
				case 209 :
					result = Globals.FALSE;
					break;
				case 210 :
					// Same constant-pair pattern as case 204: the equality of TheOptions with
					// DefaultValueType() is reduced through cases 207 and 208 to TRUE or FALSE.
					result = env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.TheOptions).crossCons(env.lookupVariable(SymbolAtoms.DefaultValueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(208, 207, this, env, globals));
					break;
				case 207 :
					result = Globals.TRUE;
					break;
				case 208 :
					result = Globals.FALSE;
					break;
				case 205 :
					result = Globals.TRUE;
					break;
				case 206 :
					// Gets the static type of TheParameters through GetTypeSymbol on the symbol
					// table and asks IsArray about it. That answer passes through the
					// GenericInternalFunction step before the choice between labels 200 and 199.
					Flowable _6280 = env.lookupVariable(SymbolAtoms.IsArray).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTableName)).apply(env.lookupVariable(SymbolAtoms.TheParameters).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
					// Label 29 is not a case of this switch; it is handed to
					// GenericInternalFunction along with this and the captured env and globals.
					ADODB_Command_Execute _6304 = this;
					int _6305 = 29;
					Object[] _6306 = new Object[]{env, globals};
					result = _6280.flatmap(new GenericInternalFunction(_6304, _6305, _6306)).flatmap(new ifinternalfunction(200, 199, this, env, globals));
					break;
				case 203 :
					result = Globals.FALSE;
					break;
				case 204 :
					result = env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.TheParameters).crossCons(env.lookupVariable(SymbolAtoms.DefaultValueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(202, 201, this, env, globals));
					break;
				case 201 :
					result = Globals.TRUE;
					break;
				case 202 :
					result = Globals.FALSE;
					break;
				case 199 :
					// Compares the complete type name of TheParameters, from GetCompleteNameSafe
					// over GetTypeSymbol, with AdoUpgradeMaps.ParameterTypeName. This selects
					// between label 198, which appends one parameter, and label 197, which calls
					// HandleOtherParameters.
					result = env.lookupVariable(SymbolAtoms.IsEqual).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTableName)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTableName)).apply(env.lookupVariable(SymbolAtoms.TheParameters).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)AdoUpgradeMaps.ParameterTypeName).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(198, 197, this, env, globals));
					break;
				case 200 :
					result = this.HandleArrayParameters(env, globals);
					break;
				case 197 :
					result = this.HandleOtherParameters(env, globals);
					break;
				case 198 :
					// Emits a pre-statement that calls Append on the command's Parameters
					// collection, with ArrowRes(TheParameters) as its only argument. The callee is
					// Dot(Dot(CmdArrow, Id Parameters), Id Append), wrapped in a Funcall.
					Flowable _6282 = MUtils.the_sexecuting(SymbolAtoms.AddPreStats, env.lookupVariable(SymbolAtoms.StatementsControl));
					Flowable _6283 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
					Flowable _6284 = env.lookupVariable(SymbolAtoms.DotKeyword);
					Flowable _6285 = env.lookupVariable(SymbolAtoms.DotKeyword);
					Flowable _6286 = env.lookupVariable(SymbolAtoms.CmdArrow);
					Flowable _6287 = env.lookupVariable(SymbolAtoms.IdKeyword);
					Compound _6288;
					if (AdoUpgradeMaps.ParametersList == null)
					{
						AdoUpgradeMaps.ParametersList = new Compound(AdoUpgradeMaps.ParametersAtom, Compound.nil);
					}
					_6288 = AdoUpgradeMaps.ParametersList;
					Flowable _6289 = _6285.apply(_6286.crossCons(_6287.apply(_6288, null, globals).crossCons(Compound.nil)), null, globals);
					Flowable _6290 = env.lookupVariable(SymbolAtoms.IdKeyword);
					Compound _6291;
					if (AdoUpgradeMaps.AppendList == null)
					{
						AdoUpgradeMaps.AppendList = new Compound(AdoUpgradeMaps.AppendAtom, Compound.nil);
					}
					_6291 = AdoUpgradeMaps.AppendList;
					result = _6282.apply(_6283.apply(_6284.apply(_6289.crossCons(_6290.apply(_6291, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.TheParameters).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					break;
				case 195 :
					// Builds Funcall(Dot(ResComponentRef, Id ExecuteNonQuery)) with an empty
					// argument list, giving the call on its own with no assignment.
					Flowable _6292 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
					Flowable _6293 = env.lookupVariable(SymbolAtoms.DotKeyword);
					Flowable _6294 = env.lookupVariable(SymbolAtoms.ResComponentRef);
					Flowable _6295 = env.lookupVariable(SymbolAtoms.IdKeyword);
					Compound _6296;
					if (AdoUpgradeMaps.ExecuteNonQueryList == null)
					{
						AdoUpgradeMaps.ExecuteNonQueryList = new Compound(AdoUpgradeMaps.ExecuteNonQueryAtom, Compound.nil);
					}
					_6296 = AdoUpgradeMaps.ExecuteNonQueryList;
					result = _6292.apply(_6293.apply(_6294.crossCons(_6295.apply(_6296, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					break;
				case 196 :
					// Builds the same ExecuteNonQuery call as case 195, but as the right side of
					// an Assign whose target is ArrowRes(TheRecordsAffected). The generated code
					// therefore stores the call's result in the records-affected variable.
					Flowable _6297 = env.lookupVariable(SymbolAtoms.AssignKeyword);
					Flowable _6298 = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.TheRecordsAffected).crossCons(Compound.nil), null, globals);
					Flowable _6299 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
					Flowable _6300 = env.lookupVariable(SymbolAtoms.DotKeyword);
					Flowable _6301 = env.lookupVariable(SymbolAtoms.ResComponentRef);
					Flowable _6302 = env.lookupVariable(SymbolAtoms.IdKeyword);
					Compound _6303;
					if (AdoUpgradeMaps.ExecuteNonQueryList == null)
					{
						AdoUpgradeMaps.ExecuteNonQueryList = new Compound(AdoUpgradeMaps.ExecuteNonQueryAtom, Compound.nil);
					}
					_6303 = AdoUpgradeMaps.ExecuteNonQueryList;
					result = _6297.apply(_6298.crossCons(_6299.apply(_6300.apply(_6301.crossCons(_6302.apply(_6303, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					break;
				case 193 :
					result = Globals.FALSE;
					break;
				case 194 :
					// Same two-stage test as case 220 on TheRecordsAffected. Cases 187 and 188
					// reduce the equality with DefaultValueType() to TRUE or FALSE, and cases 189
					// and 190 then give FALSE or the IsVbIdentifier check.
					result = env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.TheRecordsAffected).crossCons(env.lookupVariable(SymbolAtoms.DefaultValueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(188, 187, this, env, globals)).flatmap(new ifinternalfunction(190, 189, this, env, globals));
					break;
				case 191 :
					result = Globals.TRUE;
					break;
				case 192 :
					result = Globals.FALSE;
					break;
				case 189 :
					result = Globals.FALSE;
					break;
				case 190 :
					result = env.lookupVariable(SymbolAtoms.IsVbIdentifier).apply(env.lookupVariable(SymbolAtoms.TheRecordsAffected).crossCons(Compound.nil), null, globals);
					break;
				case 187 :
					result = Globals.TRUE;
					break;
				case 188 :
					result = Globals.FALSE;
					break;
				case 185 :
					result = Globals.TRUE;
					break;
				case 186 :
					// The remaining work of building the call is delegated to BuildExecuteCall
					// with the same env and globals.
					result = this.BuildExecuteCall(env, globals);
					break;
				case 183 :
					result = Globals.TRUE;
					break;
				case 184 :
					result = Globals.FALSE;
					break;
			}
			return result;
		}
	}
}
