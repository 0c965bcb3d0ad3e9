/*
 * Keeps a shared set of ready-made s-expression atoms as public static fields, so other code can
 * reuse the same StringAtom, IntegerAtom and CharacterAtom objects instead of building new ones.
 * The values are identifiers, ADO ProgIDs and enum member names, .NET type names and a few
 * integers, grouped loosely around ADO data environment objects. Field initializers build every
 * atom in written order when the type is first initialized. The sixty-two Compound slots start
 * null and get values only when they are assigned from outside the class. No field is readonly, so
 * an assignment to any of them is seen by every later reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	
/// <summary>
/// Every data member is static, so an instance has no state of its own. Standard .NET serialization
/// writes only instance fields, so serializing an instance captures none of the cached atoms or
/// compounds.
/// </summary>
[Serializable]
	public class CachedAtoms
	{
		/// <summary>
		/// The constructor is empty. Every member is reached through the type name, so you never
		/// need an instance to read them.
		/// </summary>
		public CachedAtoms()
		{
		}
		public static StringAtom GrandTotalName = new StringAtom("GrandTotal");
		/// <summary>
		/// This prefix and DeGrandTotalPrefix both start with "_@DE" and differ from the fifth
		/// character on. A check for one of them must compare the whole prefix, not just that
		/// shared start.
		/// </summary>
		public static StringAtom DeAggregatePrefix = new StringAtom("_@DEAggregate");
		public static StringAtom VirtualMarker = new StringAtom("~virtual");
		public static StringAtom DeCommandPrefix = new StringAtom("_DECommand");
		public static StringAtom DesignerObjectsName = new StringAtom("DEDesignerObjects");
		public static StringAtom GetMethodName = new StringAtom("Get");
		public static StringAtom ConnectionsFieldName = new StringAtom("m_Connections");
		public static StringAtom ConnectionVariableName = new StringAtom("cn");
		public static StringAtom RecordsetsFieldName = new StringAtom("m_Recordsets");
		/// <summary>
		/// This ProgID and RecordsetProgId differ only in the case of the "S". They are separate
		/// objects, so swapping one field for the other changes the exact text a caller gets.
		/// </summary>
		public static StringAtom RecordSetProgId = new StringAtom("ADODB.RecordSet");
		public static StringAtom DisposingParameterName = new StringAtom("disposing");
		public static StringAtom MeKeyword = new StringAtom("Me");
		public static StringAtom SuppressFinalizeName = new StringAtom("SuppressFinalize");
		public static StringAtom GarbageCollectorName = new StringAtom("GC");
		public static StringAtom DisposeName = new StringAtom("Dispose");
		/// <summary>
		/// Integer atoms take a long, hence the L suffix. OneValue, ZeroValue, ThreeValue and
		/// FourValue are named only for their value, so the name says nothing about what each one
		/// stands for where it is used.
		/// </summary>
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static StringAtom ParameterProgId = new StringAtom("ADODB.Parameter");
		public static StringAtom DbObjectTypeName = new StringAtom("dbObjectType");
		public static StringAtom ExpandedName = new StringAtom("Expanded");
		public static StringAtom SourceOfDataName = new StringAtom("SourceOfData");
		public static StringAtom AggregateCountName = new StringAtom("AggregateCount");
		public static StringAtom RelationCountName = new StringAtom("RelationCount");
		public static StringAtom ParamCountName = new StringAtom("ParamCount");
		public static StringAtom NumGroupsName = new StringAtom("NumGroups");
		public static StringAtom NumFieldsName = new StringAtom("NumFields");
		public static StringAtom RecordsetDispIdName = new StringAtom("RsDispId");
		public static StringAtom CommandDispIdName = new StringAtom("CommDispId");
		public static StringAtom CommandTypeName = new StringAtom("CommandType");
		public static StringAtom CommandTextName = new StringAtom("CommandText");
		/// <summary>
		/// This is the only cached CharacterAtom. It is a different atom type from a one-character
		/// StringAtom such as DotSeparator: it holds the character '@', not the string "@".
		/// </summary>
		public static CharacterAtom AtSignChar = new CharacterAtom('@');
		public static StringAtom LetName = new StringAtom("let");
		public static StringAtom NewName = new StringAtom("New");
		/// <summary>
		/// This is the fully qualified name of the VB6 data environment base class in the
		/// Microsoft.VisualBasic.Compatibility library. Because the atom includes the namespace, it
		/// can serve as a type name on its own.
		/// </summary>
		public static StringAtom BaseDataEnvironmentTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.BaseDataEnvironment");
		public static StringAtom RecordSetName = new StringAtom("RecordSet");
		/// <summary>
		/// The backtick and 3 follow CLR metadata naming for a generic type with three type
		/// parameters. This is the reflection-style name of DataEnvironmentHelper, not text to
		/// write in VB source as it stands.
		/// </summary>
		public static StringAtom DataEnvironmentHelperTypeName = new StringAtom("DataEnvironmentHelper`3");
		public static StringAtom DataEnvironmentPrefix = new StringAtom("DataEnvironment_");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		public static StringAtom VbExtension = new StringAtom(".vb");
		public static StringAtom DeGrandTotalPrefix = new StringAtom("_@DEGrandTotal");
		public static StringAtom IsRecordsetReturningName = new StringAtom("IsRSReturning");
		public static StringAtom CommandNameKey = new StringAtom("CommandName");
		/// <summary>
		/// OpenCallSuffix and CreateParameterCall already include their leading dot. For example,
		/// ConnectionVariableName followed by OpenCallSuffix spells "cn.Open" with no DotSeparator
		/// between them.
		/// </summary>
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom ConnectionNameKey = new StringAtom("ConnectionName");
		public static StringAtom ExecuteName = new StringAtom("Execute");
		/// <summary>
		/// Each ".Add" atom holds the whole member access, field name included. Changing a
		/// field-name atom such as RecordsetsFieldName does not change the matching
		/// "m_Recordsets.Add" atom, so the two must be kept in step by hand.
		/// </summary>
		public static StringAtom NonRecordsetCommandsAddCall = new StringAtom("m_NonRSReturningCommands.Add");
		public static StringAtom OpenName = new StringAtom("Open");
		public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
		public static StringAtom CloseName = new StringAtom("Close");
		public static StringAtom AdStateOpenName = new StringAtom("adStateOpen");
		public static StringAtom OpenCallSuffix = new StringAtom(".Open");
		public static StringAtom AdStateClosedName = new StringAtom("adStateClosed");
		public static StringAtom ObjectStateEnumName = new StringAtom("ObjectStateEnum");
		public static StringAtom StateName = new StringAtom("State");
		public static StringAtom TypedSuffix = new StringAtom("_Typed");
		public static StringAtom RecordsetsAddCall = new StringAtom("m_Recordsets.Add");
		public static StringAtom CommandsAddCall = new StringAtom("m_Commands.Add");
		public static StringAtom SourceName = new StringAtom("Source");
		public static StringAtom CommandProgId = new StringAtom("ADODB.Command");
		public static StringAtom RecordsetProgId = new StringAtom("ADODB.Recordset");
		public static StringAtom RecordsetTypeName = new StringAtom("Recordset");
		public static StringAtom CommandObjectName = new StringAtom("Command");
		/// <summary>
		/// ActiveConnectionKey holds "ActiveConnectionName", while ActiveConnectionName holds
		/// "ActiveConnection". Go by each string, not by the field name.
		/// </summary>
		public static StringAtom ActiveConnectionKey = new StringAtom("ActiveConnectionName");
		public static StringAtom RecordsetVariableName = new StringAtom("rs");
		public static StringAtom ConnectionsAddCall = new StringAtom("m_Connections.Add");
		public static StringAtom ConnectionObjectName = new StringAtom("Connection");
		public static StringAtom ConnectionProgId = new StringAtom("ADODB.Connection");
		public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
		public static StringAtom ConnectionSourceName = new StringAtom("ConnectionSource");
		public static StringAtom AppendName = new StringAtom("Append");
		public static StringAtom ParametersName = new StringAtom("Parameters");
		public static StringAtom ParamValueName = new StringAtom("ParamValue");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom ParameterDirectionEnumName = new StringAtom("ParameterDirectionEnum");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom PrecisionName = new StringAtom("Precision");
		public static StringAtom SizeName = new StringAtom("Size");
		public static StringAtom TypeName = new StringAtom("Type");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom CreateParameterCall = new StringAtom(".CreateParameter");
		public static StringAtom FieldPrefix = new StringAtom("m_");
		public static StringAtom ParameterName = new StringAtom("Parameter");
		public static StringAtom AdodbName = new StringAtom("ADODB");
		public static StringAtom ParameterVariableName = new StringAtom("par");
		public static StringAtom RealNameName = new StringAtom("RealName");
		public static StringAtom UserNameName = new StringAtom("UserName");
		public static IntegerAtom FourValue = new IntegerAtom(4L);
		public static StringAtom AdParamReturnValueName = new StringAtom("adParamReturnValue");
		public static StringAtom AdParamInputName = new StringAtom("adParamInput");
		public static StringAtom DirectionName = new StringAtom("Direction");
		public static StringAtom AdIntegerName = new StringAtom("adInteger");
		public static StringAtom AdVarCharName = new StringAtom("adVarChar");
		public static StringAtom AdVarWCharName = new StringAtom("adVarWChar");
		public static StringAtom AdNumericName = new StringAtom("adNumeric");
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
		public static IntegerAtom ThreeValue = new IntegerAtom(3L);
		/// <summary>
		/// 131, 200 and 202 are the ADO DataTypeEnum values of adNumeric, adVarChar and adVarWChar,
		/// whose names are also cached above. The 133 on the next line is ADO's adDBDate and sits
		/// next to the System.DateTime name.
		/// </summary>
		public static IntegerAtom DbNumericTypeCode = new IntegerAtom(131L);
		public static IntegerAtom DbDateTypeCode = new IntegerAtom(133L);
		public static StringAtom DateTimeTypeFullName = new StringAtom("System.DateTime");
		public static IntegerAtom VarCharTypeCode = new IntegerAtom(200L);
		public static IntegerAtom VarWCharTypeCode = new IntegerAtom(202L);
		public static StringAtom StringTypeName = new StringAtom("String");
		public static StringAtom IntegerTypeName = new StringAtom("Integer");
		public static StringAtom DataTypeName = new StringAtom("DataType");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Unlike the atoms, the Compound slots start as null. Every reader must handle null until
		/// some code has stored a compound, and the numbered names say nothing about what each slot
		/// holds.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		public static Compound CachedCompound35 = null;
		public static Compound CachedCompound36 = null;
		public static Compound CachedCompound37 = null;
		public static Compound CachedCompound38 = null;
		public static Compound CachedCompound39 = null;
		public static Compound CachedCompound40 = null;
		public static Compound CachedCompound41 = null;
		public static Compound CachedCompound42 = null;
		public static Compound CachedCompound43 = null;
		public static Compound CachedCompound44 = null;
		public static Compound CachedCompound45 = null;
		public static Compound CachedCompound46 = null;
		public static Compound CachedCompound47 = null;
		public static Compound CachedCompound48 = null;
		public static Compound CachedCompound49 = null;
		public static Compound CachedCompound50 = null;
		public static Compound CachedCompound51 = null;
		public static Compound CachedCompound52 = null;
		public static Compound CachedCompound53 = null;
		public static Compound CachedCompound54 = null;
		public static Compound CachedCompound55 = null;
		public static Compound CachedCompound56 = null;
		public static Compound CachedCompound57 = null;
		public static Compound CachedCompound58 = null;
		public static Compound CachedCompound59 = null;
		public static Compound CachedCompound60 = null;
		public static Compound CachedCompound61 = null;
		/// <summary>
		/// This is the last of the numbered slots, CachedCompound01 through CachedCompound62. A new
		/// slot has to be added as a new static field, because no array or index covers them.
		/// </summary>
		public static Compound CachedCompound62 = null;
	}
}
