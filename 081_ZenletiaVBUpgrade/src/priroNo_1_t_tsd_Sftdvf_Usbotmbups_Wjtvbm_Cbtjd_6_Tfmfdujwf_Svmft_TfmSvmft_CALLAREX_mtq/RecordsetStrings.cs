/*
 * Holds the shared atom constants for the record-count rule. These are the id string that
 * RecordCountRuleInstaller registers under, recordset member names, an integer zero and a marker
 * string. Each atom is created once, when the class is first used, and every reader shares it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq{
	[Serializable]
	public class RecordsetStrings{
		public static StringAtom RecordCountProgId=new StringAtom("ADODB.Recordset.RecordCount");
		public static StringAtom MoveFirstName=new StringAtom("MoveFirst");
		public static StringAtom MoveLastName=new StringAtom("MoveLast");
		public static StringAtom CountName=new StringAtom("Count");
		public static StringAtom RowsName=new StringAtom("Rows");
		/// <summary>
		/// Zero as an integer atom built from the long literal 0L.
		/// </summary>
		public static IntegerAtom ZeroAtom=new IntegerAtom(0L);
		public static StringAtom TablesName=new StringAtom("Tables");
		/// <summary>
		/// The leading tilde keeps this marker apart from the plain member names above.
		/// </summary>
		public static StringAtom TempRemovedAtom=new StringAtom("~temp-removed");
		/// <summary>
		/// Starts as null rather than Compound.nil, so calling a member through it throws until
		/// something assigns it.
		/// </summary>
		public static Compound EmptyCompound=null;
	}
}
