/*
 * Static string atoms and compound slots for the Crystal Report mapping code to share. The string
 * atoms fall into four groups: fully qualified constant names under the CrystalReportHelper
 * WindowStateConstants and DestinationConstants types, those two type names on their own, short
 * unqualified member names such as ReportFileName or SelectionFormula, and upper-case keys such as
 * TYPEMAPS. Every field is static and is set by its initializer when the class is first used, so
 * all readers share the same atom objects.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps.CrystalReportSymbols
{
	[System.Serializable]
	public class Literals
	{
		/// <summary>
		/// Pattern1 to Pattern12 start as null and nothing in this class assigns them, so any
		/// reader sees null until other code stores a Compound in the slot.
		/// </summary>
		public static Compound Pattern1 = null;
		public static Compound Pattern2 = null;
		public static Compound Pattern3 = null;
		public static Compound Pattern4 = null;
		public static Compound Pattern5 = null;
		public static Compound Pattern6 = null;
		public static Compound Pattern7 = null;
		public static Compound Pattern8 = null;
		public static Compound Pattern9 = null;
		public static Compound Pattern10 = null;
		public static Compound Pattern11 = null;
		public static Compound Pattern12 = null;
		/// <summary>
		/// Each window-state value is the text of WindowStateConstantsType followed by a dot and
		/// one constant name, so the type string and these three must be changed together.
		/// </summary>
		public static StringAtom WindowStateMaximized = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.WindowStateConstants.crptMaximized");
		public static StringAtom WindowStateMinimized = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.WindowStateConstants.crptMinimized");
		public static StringAtom WindowStateNormal = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.WindowStateConstants.crptNormal");
		/// <summary>
		/// The five destination values follow the same rule with DestinationConstantsType as the
		/// prefix.
		/// </summary>
		public static StringAtom DestinationExchange = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants.crptExchange");
		public static StringAtom DestinationMapi = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants.crptMapi");
		public static StringAtom DestinationToFile = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants.crptToFile");
		public static StringAtom DestinationToPrinter = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants.crptToPrinter");
		public static StringAtom DestinationToWindow = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants.crptToWindow");
		/// <summary>
		/// From here on the names are unqualified, and most atoms hold exactly their field's name.
		/// </summary>
		public static StringAtom SortFieldsValue = new StringAtom("SortFieldsValue");
		public static StringAtom FormulasValue = new StringAtom("FormulasValue");
		public static StringAtom ParameterFieldsValue = new StringAtom("ParameterFieldsValue");
		public static StringAtom Password = new StringAtom("Password");
		public static StringAtom Username = new StringAtom("Username");
		public static StringAtom PrintFileLinesPerPage = new StringAtom("PrintFileLinesPerPage");
		public static StringAtom SelectionFormula = new StringAtom("SelectionFormula");
		public static StringAtom SQLQuery = new StringAtom("SQLQuery");
		public static StringAtom SubreportToChange = new StringAtom("SubreportToChange");
		public static StringAtom Action = new StringAtom("Action");
		/// <summary>
		/// WindowStateConstantsName holds only the bare type name; the qualified form is
		/// WindowStateConstantsType below, and DestinationConstantsName and
		/// DestinationConstantsType pair the same way.
		/// </summary>
		public static StringAtom WindowStateConstantsName = new StringAtom("WindowStateConstants");
		public static StringAtom WindowState = new StringAtom("WindowState");
		public static StringAtom DestinationConstantsName = new StringAtom("DestinationConstants");
		public static StringAtom Crystal = new StringAtom("Crystal");
		public static StringAtom Destination = new StringAtom("Destination");
		public static StringAtom Reset = new StringAtom("Reset");
		public static StringAtom Connect = new StringAtom("Connect");
		public static StringAtom ReportFileName = new StringAtom("ReportFileName");
		public static StringAtom WindowStateConstantsType = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.WindowStateConstants");
		public static StringAtom DestinationConstantsType = new StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper.DestinationConstants");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case, unlike the member names
		/// above, so they must be written in that case wherever they are matched.
		/// </summary>
		public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom Inheritance = new StringAtom("INHERITANCE");
		public static StringAtom CrystalReportHelper = new StringAtom("CrystalReportHelper");
		public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom Empty = new StringAtom("");
	}
}
