/*
 * Holds shared constants for map code in this namespace. ExpressionSymbols resolves a fixed set of
 * symbol names through SymbolTable.getSymbol. MapCache holds twenty-nine Compound slots that start
 * as null, string atoms naming System.Data.DbType members, the member names Item, RemoveAt and
 * Add, and a few upper-case texts. Every field is public and static, so both classes act as
 * process-wide tables. Their parameterless constructors create objects with no state of their own.
 * Static initializers run before any of these fields is first read, so a symbol or string atom
 * field is null only if someone assigns null to it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
                                                  

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_EbubUzqfFovn_drarovel
{
	/// <summary>
	/// Each name is resolved once when the type is initialized, so callers reuse one resolved atom
	/// per name instead of resolving the text again on every use.
	/// </summary>
	[Serializable()]
	public class ExpressionSymbols
	{
		/// <summary>
		/// Instances carry no data; all members are static and are reached through the type name.
		/// </summary>
		public ExpressionSymbols()
		{
		}
		/// <summary>
		/// Each name string goes to getSymbol exactly as written, including any leading colon or
		/// ampersand or any surrounding asterisks, so the full text decides which symbol comes
		/// back.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// None of these fields is readonly, so assigning a new atom to one replaces it for every
		/// reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Mixes two kinds of slot: Compound fields that begin as null and StringAtom fields that are
	/// created once when the type is initialized.
	/// </summary>
	[Serializable()]
	public class MapCache
	{
		/// <summary>
		/// Like ExpressionSymbols, an instance holds nothing; every member is static.
		/// </summary>
		public MapCache()
		{
		}
		/// <summary>
		/// Null here means the list has not been built yet. A reader must test for null, then build
		/// and store the Compound the first time it is needed, the same pattern the ADODB apply
		/// methods follow with their AdoSqlMappings slots. Once stored, that one list is shared by
		/// every caller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = null;
		/// <summary>
		/// These slots differ only by their trailing number, and each is one static field, so two
		/// pieces of code using the same number would read and overwrite the same list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
		/// <summary>
		/// These nineteen atoms each hold the fully qualified text of one System.Data.DbType
		/// member, from Byte through Object. They are plain string atoms, not the enum values
		/// themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
		/// <summary>
		/// Holds the enum's namespace-qualified name; DbTypeShortName below holds the same name
		/// without the System.Data prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeFullTypeName = new StringAtom("System.Data.DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeShortName = new StringAtom("DbType");
		/// <summary>
		/// Item, RemoveAt and Add are bare member names with no type prefix, unlike the qualified
		/// DbType atoms above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new StringAtom("Add");
		/// <summary>
		/// Each of these texts is a separate atom object created once, so code that holds one of
		/// these references gets the same instance on every read unless the field is reassigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// Full type name with its System.Data.SqlClient namespace, in the same qualified form as
		/// the DbType atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlParameterCollectionName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtom = new StringAtom("");
	} //end of class MapCache
} //end of namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_EbubUzqfFovn_drarovel
