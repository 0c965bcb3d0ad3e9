/*
 * Defines shared string and integer atoms that name ADO, ADOR, RDO and MSRDC recordset types,
 * their members and loop keywords, and .NET data types such as DataSet, DataRow and
 * SqlDataAdapter. It also registers a set of rule objects in an evaluator environment.
 * RecordsetBinding.initialize first runs BuildEnvironment, which binds a default value and row
 * flowables and then applies the entry looked up from the environment. Afterwards it posts
 * readers, iterators, command execution, adapter fill and read setup under their BindingKeys. Each
 * step is driven with forceAllSolutions before the next one starts, so the call order in
 * initialize is the registration order.
 */
using System.Runtime.CompilerServices;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_uzqft_mtq {
	/// <summary>
	/// All members are static, so callers read the atoms through the class and the empty
	/// constructor adds no state.
	/// </summary>
	[Serializable]
	public class RecordsetNames
	{
		public RecordsetNames()
		{
		}
		/// <summary>
		/// Each library appears twice, in plain and in underscore-prefixed form, and the RDO and
		/// MSRDC entries name rdoResultset rather than Recordset.
		/// </summary>
		public static StringAtom RecordsetProgId = new StringAtom(@"ADODB.Recordset");
		public static StringAtom RecordsetUnderscoreProgId = new StringAtom(@"ADODB._Recordset");
		public static StringAtom AdorProgId = new StringAtom(@"ADOR.Recordset");
		public static StringAtom AdorUnderscoreProgId = new StringAtom(@"ADOR._Recordset");
		public static StringAtom RdoResultsetName = new StringAtom(@"RDO.rdoResultset");
		public static StringAtom RdoUnderscoreResultsetName = new StringAtom(@"RDO._rdoResultset");
		public static StringAtom MsrdcResultsetName = new StringAtom(@"MSRDC.rdoResultset");
		public static StringAtom MsrdcUnderscoreResultsetName = new StringAtom(@"MSRDC._rdoResultset");
		public static StringAtom ReadName = new StringAtom(@"Read");
		public static StringAtom DataRowTypeName = new StringAtom(@"System.Data.DataRow");
		public static StringAtom IterationRowName = new StringAtom(@"iteration_row");
		/// <summary>
		/// Loop keyword atoms are upper case and hyphenated, such as DO-UNTIL and DO-WHILE, unlike
		/// the mixed-case member names around them.
		/// </summary>
		public static StringAtom WhileKeyword = new StringAtom(@"WHILE");
		public static StringAtom DoUntilKeyword = new StringAtom(@"DO-UNTIL");
		public static StringAtom DoWhileKeyword = new StringAtom(@"DO-WHILE");
		public static StringAtom EofKeyword = new StringAtom(@"EOF");
		public static StringAtom MoveNextName = new StringAtom(@"MoveNext");
		public static StringAtom ValueName = new StringAtom(@"Value");
		public static IntegerAtom ExpectedFlagValue = new IntegerAtom(2077L);
		public static StringAtom RowsName = new StringAtom(@"Rows");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom TablesName = new StringAtom(@"Tables");
		public static StringAtom ItemName = new StringAtom(@"Item");
		public static StringAtom FieldsName = new StringAtom(@"Fields");
		public static StringAtom XxCode = new StringAtom(@"XX");
		public static StringAtom AdorName = new StringAtom(@"ADOR");
		public static StringAtom RecordsetName = new StringAtom(@"Recordset");
		public static StringAtom FillName = new StringAtom(@"Fill");
		public static StringAtom DslName = new StringAtom(@"dsl");
		public static StringAtom DataSetTypeName = new StringAtom(@"System.Data.DataSet");
		public static StringAtom ConnectionName = new StringAtom(@"Connection");
		public static StringAtom CommandTextName = new StringAtom(@"CommandText");
		public static StringAtom SqlDataAdapterTypeName = new StringAtom(@"System.Data.SqlClient.SqlDataAdapter");
		public static StringAtom AdapterName = new StringAtom(@"adap");
		public static StringAtom ExecuteName = new StringAtom(@"Execute");
		public static StringAtom CommandName = new StringAtom(@"Command");
		public static StringAtom AdodbName = new StringAtom(@"ADODB");
		/// <summary>
		/// BuildEnvironment binds this empty string atom as the value under DefaultValueKey.
		/// </summary>
		public static StringAtom EmptyAtom = new StringAtom(@"");
		/// <summary>
		/// All 21 PendingCompound fields start as null, and nothing in this file assigns them.
		/// </summary>
		public static Compound PendingCompound1 = null;
		public static Compound PendingCompound2 = null;
		public static Compound PendingCompound3 = null;
		public static Compound PendingCompound4 = null;
		public static Compound PendingCompound5 = null;
		public static Compound PendingCompound6 = null;
		public static Compound PendingCompound7 = null;
		public static Compound PendingCompound8 = null;
		public static Compound PendingCompound9 = null;
		public static Compound PendingCompound10 = null;
		public static Compound PendingCompound11 = null;
		public static Compound PendingCompound12 = null;
		public static Compound PendingCompound13 = null;
		public static Compound PendingCompound14 = null;
		public static Compound PendingCompound15 = null;
		public static Compound PendingCompound16 = null;
		public static Compound PendingCompound17 = null;
		public static Compound PendingCompound18 = null;
		public static Compound PendingCompound19 = null;
		public static Compound PendingCompound20 = null;
		public static Compound PendingCompound21 = null;
	}
		[Serializable]
	public class RecordsetBinding : FileBase
	{
				/// <summary>
				/// The fixed order is: the environment from BuildEnvironment, recordset reader,
				/// rows iterator, fields reader, tables iterator, execute command, adapter fill,
				/// fields iterator, then read setup. It returns 1 once every step has run without
				/// throwing.
				/// </summary>
				public int initialize(Environment env,Globals globals)
		{
			BuildEnvironment(env, globals).forceAllSolutions();
			// Posted rules are keyed by BindingKeys constants, while the three iterators are
			// constructed directly from env and globals and forced without a key.
			RecordsetReader.Post(BindingKeys.RecordsetReaderKey, env, globals).forceAllSolutions();
			((Sexp)new RowsIterator(env, globals)).forceAllSolutions();
			FieldsReader.Post(BindingKeys.FieldsReaderKey, env, globals).forceAllSolutions();
			((Sexp)new TablesIterator(env, globals)).forceAllSolutions();
			ExecuteCommand.Post(BindingKeys.ExecuteCommandKey, env, globals).forceAllSolutions();
			FillAdapter.Post(BindingKeys.FillAdapterKey, env, globals).forceAllSolutions();
			((Sexp)new FieldsIterator(env, globals)).forceAllSolutions();
			ReadSetup.Post(BindingKeys.ReadSetupKey, env, globals).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// This prepares env and returns whatever the EntryKey binding yields when applied to nil
		/// with a null second argument. RowFlowableKey is defined twice, first with a RowFlowable
		/// built from 0 and then with one built from 1. Which of the two a later lookup sees
		/// depends on defineVariable.
		/// </summary>
		public Flowable BuildEnvironment(Environment env,Globals globals)
		{
			// Compound.nil is forced 46 times before the first definition, and these steps bind
			// nothing in env.
			for (int i = 0; i < 46; i++)
			{
				((Sexp)Compound.nil).forceAllSolutions();
			}
			((Sexp)env.defineVariable(BindingKeys.DefaultValueKey, (Flowable)RecordsetNames.EmptyAtom)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(BindingKeys.RowFlowableKey, (Flowable)new RowFlowable(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(BindingKeys.RowFlowableKey, (Flowable)new RowFlowable(1, env, globals))).forceAllSolutions();
			for (int i = 0; i < 6; i++)
			{
				((Sexp)Compound.nil).forceAllSolutions();
			}
			// env must already bind EntryKey, because it is not defined here. The result of this
			// apply is the Flowable that initialize forces first.
			return env.lookupVariable(BindingKeys.EntryKey).apply((Compound)Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// This parameterless constructor does nothing, and all the work happens in initialize.
		/// </summary>
		public RecordsetBinding()
		{
		}
	}

}
