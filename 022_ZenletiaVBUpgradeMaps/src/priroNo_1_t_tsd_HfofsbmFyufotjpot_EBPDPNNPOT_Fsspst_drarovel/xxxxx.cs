/*
 * Holds a flat table of shared s-expression values as public static fields of one class. Most are
 * StringAtom fields with literal text: DAO-style member and helper names, fully qualified
 * System.Data type and enum names, and connection-string fragments. Between them sit many Compound
 * fields that start as null, plus four CharacterAtom fields. There are no methods and no instance
 * members, so callers reach each value through the type name, and each field refers to one object
 * shared by every reader in the process. Each initializer is a literal or null and reads no other
 * field, so the order of declarations changes no value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
 
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Fsspst_drarovel {

	/// <summary>
	/// The Serializable attribute marks the type, but every member is static. Static fields belong
	/// to the type, not to an instance, so serializing an instance of xxxxx carries none of these
	/// values. No constructor is declared, so C# supplies a public parameterless one; an instance
	/// made with it gives no access to anything that xxxxx.m44 and the like do not already give.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Every field is public static and none is readonly. An assignment from any code therefore
		/// replaces the value for all readers in the process at once. Changing one atom here, or
		/// swapping in a different instance at run time, changes what every place reading that
		/// field sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                         m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Several atoms hold words in capitals only: this one, INHERITANCE, TYPEMAPS,
		/// CLASSNOTSUPPORTED, DEFINSTMAPPING and SPECIALCONSTRUCTOR. They are plain StringAtom
		/// instances like the mixed-case names, so the class gives them no separate type or
		/// grouping.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                       z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The long run of spaces between the type and the field name in some declarations is plain
		/// whitespace. It has no effect on the field, its type or its value, and removing it
		/// changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                        m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                        m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The leading underscore and the inner underscores are part of the stored text. This value
		/// is therefore a different string from any spelling of the same words without them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                        m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                        m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// AppendChunk here and GetChunk two fields below are separate atoms. Each keeps the exact
		/// capitals written, so a lower-case form is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                       z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                        m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                       z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		/// <summary>
		/// Item is the first string that is followed directly by a Compound field. From here on,
		/// most StringAtom fields sit beside one or more Compound fields. Nothing in the class ties
		/// a field to its neighbour, however: each is an independent static with its own name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                 m3404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// Each Compound field uses the short type name Compound, which the using directive for the
		/// compounds namespace resolves, and starts as null. Nothing in this class assigns one
		/// afterwards. Dereferencing such a field while it is still null throws a
		/// NullReferenceException, so a reader must allow for null.
		/// </summary>
		public static Compound                                                                                                                                                                                                                                                            m3400 = null;
		/// <summary>
		/// DAO.Property is stored as one string with the dot inside it. It is a distinct atom from
		/// DAO.Properties below and from any bare Property text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z13209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Property");
		/// <summary>
		/// These five Compound fields follow one another with no string between them, and all five
		/// hold null once the type is initialized.
		/// </summary>
		public static Compound z13405 = null;
		public static Compound m3362 = null;
		public static Compound m3324 = null;
		public static Compound m3286 = null;
		public static Compound m3248 = null;
		/// <summary>
		/// The same word appears in three forms held by different fields: DAO.Properties here, the
		/// bare Properties near the end and the dotted .Properties further down. Because the texts
		/// differ, editing one leaves the other two unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m3204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Properties");
		public static Compound                                                                                                                                                                                                                                                        m3210 = null;
		public static Compound z13205 = null;
		public static Compound m3154 = null;
		public static Compound m3132 = null;
		public static Compound m3130 = null;
		/// <summary>
		/// Helper names appear throughout the class, each as its own atom: FieldHelper,
		/// QueryDefsHelper, IndexHelper, IndexesHelper, TableDefHelper, TableDefsHelper,
		/// DBEngineHelper, WorkspaceHelper, DAODatabaseHelper, DAORecordSetHelper, FieldsHelper and
		/// DbConnectionHelper. Singular and plural pairs such as TableDefHelper and TableDefsHelper
		/// differ by one letter and are kept apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z13129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefsHelper");
		public static Compound z13089 = null;
		/// <summary>
		/// This starts a run of 21 dbLang names on alternate lines, from dbLangTurkish down to
		/// dbLangArabic. Each is followed by exactly one Compound field. The names run in reverse
		/// alphabetical order, for example NorwDan before Nordic and Czech before Cyrillic. Nothing
		/// in the class depends on that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangTurkish");
		public static Compound m3084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangThai");
		public static Compound z13079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3078 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSwedFin");
		public static Compound m3074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13073 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSpanish");
		public static Compound z13069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSlovenian");
		public static Compound m3064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangPolish");
		public static Compound z13059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNorwDan");
		public static Compound m3054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNordic");
		public static Compound z13049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangKorean");
		public static Compound m3044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangJapanese");
		public static Compound z13039 = null;
		/// <summary>
		/// dbLangIcelandic is one of the 21 language names. Like the others it holds the full text
		/// with the dbLang prefix and no leading period, unlike the recordset option names further
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangIcelandic");
		public static Compound m3034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13033 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHungarian");
		public static Compound z13029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3028 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHebrew");
		public static Compound m3024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGreek");
		public static Compound z13019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3018 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGeneral");
		public static Compound m3014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangDutch");
		public static Compound z13009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCzech");
		public static Compound m3004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCyrillic");
		public static Compound z12999 = null;
		/// <summary>
		/// The two Chinese entries differ only in their last word, Traditional or Simplified. Each
		/// is its own atom, and each is followed by its own null Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseTraditional");
		public static Compound m2994 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseSimplified");
		public static Compound z12989 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangArabic");
		public static Compound m2982 = null;
		/// <summary>
		/// DAO.LanguageConstants comes after its 21 member names rather than before them. The same
		/// layout recurs below: DAORecordsetOptionEnum, DAOLockTypeEnum and DAORecordsetTypeEnum
		/// each follow their members. So do System.Data.DbType and System.Data.ParameterDirection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z12981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.LanguageConstants");
		/// <summary>
		/// CLASSNOTSUPPORTED is one of the capital-only words, held as an ordinary StringAtom
		/// directly after the language group name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Compound m2942 = null;
		/// <summary>
		/// The text mapped is all lower case. Like every StringAtom here, it stores the characters
		/// exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z12941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Compound m2898 = null;
		public static Compound m2876 = null;
		public static Compound z12875 = null;
		/// <summary>
		/// The text null is a four-letter string, not a null reference: the field refers to a real
		/// StringAtom object. Nothing, two fields below, holds the Visual Basic keyword for a null
		/// reference. Both are plain text atoms, and neither stands for an absent value in this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2862 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("null");
		public static Compound                                                                                                                                                                                                                                                        m2856 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nothing");
		public static Compound                                                                                                                                                                                                                                                        z12863 = null;
		public static Compound z12861 = null;
		public static Compound z12859 = null;
		public static Compound z12833 = null;
		/// <summary>
		/// Five short names follow, each with at least one Compound field after it: Foreign,
		/// Clustered, IgnoreNulls, Primary and Unique. Unique has three Compound fields after it
		/// before IndexHelper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Foreign");
		public static Compound m2828 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clustered");
		public static Compound z12823 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IgnoreNulls");
		public static Compound m2818 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z12817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Primary");
		public static Compound z12813 = null;
		public static Compound z12809 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unique");
		public static Compound                                                                                                                                                                                                                                                        m2804 = null;
		public static Compound z12797 = null;
		public static Compound z12795 = null;
		/// <summary>
		/// IndexHelper, IndexesHelper and Indexes are three close spellings held in separate
		/// fields. A change to one of them leaves the others unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                   m2794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexHelper");
		public static Compound m2754 = null;
		public static Compound m2750 = null;
		public static Compound                                                                                                                                                                                                                                                        z12723 = null;
		public static Compound m2718 = null;
		public static Compound z12711 = null;
		public static Compound z12709 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexesHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom                                                                                                                                                                                                  z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");
		public static Compound                                                                                                                                                                                                                                                        m2668 = null;
		public static Compound m2664 = null;
		public static Compound m2660 = null;
		public static Compound m2654 = null;
		/// <summary>
		/// Many names start with Create: CreateProperty, CreateIndex, CreateField, CreateWorkspace,
		/// CreateUser, CreateGroup, CreateDatabase, CreateParameter, CreateTableDef,
		/// CreateQueryDef, CreateCommand and CreateConnection. Only .CreateRelation and
		/// .CreateProperty carry a leading period. As a result, CreateProperty exists both with and
		/// without the period, in two different fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateIndex");
		public static Compound z12631 = null;
		public static Compound m2628 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateField");
		public static Compound m2604 = null;
		public static Compound z12597 = null;
		public static Compound z12595 = null;
		/// <summary>
		/// TableDefHelper and TableDefsHelper, nine lines apart, differ only by the letter s. Each
		/// has its own group of Compound fields after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefHelper");
		public static Compound m2554 = null;
		public static Compound z12549 = null;
		public static Compound m2544 = null;
		public static Compound m2540 = null;
		/// <summary>
		/// Three removal words live in separate fields: Remove here, and RemoveAt and Delete
		/// further down. They are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Compound m2534 = null;
		public static Compound z12527 = null;
		public static Compound z12525 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefsHelper");
		public static Compound z12481 = null;
		/// <summary>
		/// Fourteen fully qualified System.Data.DbType member names start here, on alternate lines
		/// with a Compound between each. Nine come first, from DateTime to Currency, then eight
		/// dbComplex names, then five more from String to Decimal. Every one names a real member of
		/// that enum, and each includes the namespace and enum prefix in its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Compound m2476 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		public static Compound m2456 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int64");
		public static Compound z12451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Compound m2446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Compound z12441 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Compound m2436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Compound m2428 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Compound z12423 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		public static Compound m2418 = null;
		/// <summary>
		/// The eight dbComplex names, from dbComplexText to dbComplexByte, sit inside the run of
		/// DbType names. They carry no namespace prefix and no leading period.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexText");
		public static Compound z12413 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexSingle");
		public static Compound m2408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexLong");
		public static Compound z12403 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexInteger");
		public static Compound m2398 = null;
		/// <summary>
		/// dbComplexGUID is written in capitals, while System.Data.DbType.Guid above keeps the enum
		/// member's mixed case. The two texts differ beyond their prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexGUID");
		public static Compound z12393 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDouble");
		public static Compound m2388 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDecimal");
		public static Compound z12383 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexByte");
		public static Compound m2378 = null;
		/// <summary>
		/// The qualified DbType names resume here with String and continue through Byte, Boolean,
		/// Binary and Decimal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Compound z12373 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Compound m2368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Compound z12363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Compound m2358 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Compound m2352 = null;
		/// <summary>
		/// dbAttachment follows the last DbType name. Three Compound fields then come before the
		/// bare enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbAttachment");
		public static Compound z12345 = null;
		public static Compound z12343 = null;
		public static Compound z12341 = null;
		/// <summary>
		/// This text is the common prefix of the fourteen qualified names above. For example,
		/// System.Data.DbType followed by .Int32 gives exactly the text held by m2450.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		public static Compound m2302 = null;
		public static Compound m2298 = null;
		/// <summary>
		/// Transactions and Recordsets are stored here without a period. The dotted forms
		/// .Transactions and .Recordsets have their own fields lower down, so the two spellings of
		/// each never share an atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		public static Compound z12293 = null;
		public static Compound z12289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordsets");
		public static Compound m2284 = null;
		public static Compound m2280 = null;
		public static Compound m2276 = null;
		public static Compound m2272 = null;
		public static Compound m2268 = null;
		public static Compound z12263 = null;
		/// <summary>
		/// Database and DAO.Connection.Database are separate atoms. The second holds the whole
		/// dotted path as one string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		public static Compound z12261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Connection.Database");
		public static Compound m2250 = null;
		public static Compound m2234 = null;
		public static Compound z12231 = null;
		public static Compound m2228 = null;
		public static Compound m2224 = null;
		public static Compound z12213 = null;
		/// <summary>
		/// CommandTypeEnum and ADODB are stored as two separate atoms. No single string in the
		/// class holds them joined by a period.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
		public static Compound z12211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Compound m2206 = null;
		public static Compound z12193 = null;
		public static Compound m2188 = null;
		/// <summary>
		/// TempRecordSet has a capital S in the middle, as DAORecordSetHelper does, while
		/// Recordsets and OpenRecordset use a lower-case s. Texts that differ in case are different
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempRecordSet");
		public static Compound m2166 = null;
		public static Compound m2162 = null;
		public static Compound m2136 = null;
		public static Compound m2130 = null;
		public static Compound m2128 = null;
		public static Compound z12123 = null;
		public static Compound z12121 = null;
		public static Compound z12119 = null;
		/// <summary>
		/// Four System.Data.Common type names appear, each fully qualified: DbConnection here, and
		/// DbParameter, DbParameterCollection and DbCommand further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// Twelve option names follow one another with no Compound field between them. Each begins
		/// with a period that is part of the stored text, so .dbReadOnly and dbReadOnly compared as
		/// text are different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSQLPassThrough");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSeeChanges");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbRunAsync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbInconsistent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbFailOnError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbExecDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbConsistent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbAppendOnly");
		/// <summary>
		/// Two Compound fields then the group name close this block. The lock-type block below
		/// (four names, two Compound fields, DAOLockTypeEnum) and the open-type block (five names,
		/// two Compound fields, DAORecordsetTypeEnum) follow the same layout.
		/// </summary>
		public static Compound z12029 = null;
		public static Compound z12027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetOptionEnum");
		/// <summary>
		/// Four lock names, each with a leading period, from .dbPessimistic to .dbOptimistic.
		/// .dbOptimistic is a prefix of two of the others, yet each is its own complete string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbPessimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimistic");
		public static Compound z11967 = null;
		public static Compound z11965 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAOLockTypeEnum");
		/// <summary>
		/// Five names with a leading period start here, from .dbOpenForwardOnly to .dbOpenTable,
		/// and are followed by their group name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenSnapshot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1916 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynaset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynamic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenTable");
		public static Compound z11901 = null;
		public static Compound z11899 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetTypeEnum");
		public static Compound m1858 = null;
		public static Compound m1854 = null;
		/// <summary>
		/// Thirteen names from SystemDB to CompactDatabase alternate with one or two Compound
		/// fields each. Workspaces is the one followed by two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemDB");
		public static Compound z11849 = null;
		/// <summary>
		/// Version without a period is held here, and .Version with a period has its own field
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Compound m1844 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Workspaces");
		public static Compound z11839 = null;
		public static Compound z11835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IniPath");
		public static Compound m1830 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
		public static Compound z11825 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultUser");
		public static Compound m1820 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");
		public static Compound z11815 = null;
		/// <summary>
		/// DefaultPassword is a plain name string like DefaultUser and DefaultType beside it, and
		/// holds no password value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultPassword");
		public static Compound m1810 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
		public static Compound z11805 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOption");
		public static Compound m1800 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterDatabase");
		public static Compound z11795 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");
		public static Compound m1790 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompactDatabase");
		public static Compound z11785 = null;
		public static Compound z11779 = null;
		public static Compound z11767 = null;
		/// <summary>
		/// These are connection-string fragments. Each fragment except the provider text starts
		/// with a semicolon, and the provider text has none at its end. Joining the provider text,
		/// then the data-source fragment with a file path, then the password fragment with a value
		/// therefore yields semicolon-separated key=value pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Jet OLEDB:Database Password=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Data Source=");
		public static Compound m1762 = null;
		/// <summary>
		/// String.Concat is held as text only. Declaring the atom calls nothing and creates no
		/// reference to the method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
		/// <summary>
		/// MS Access, with its inner space, is stored as a single string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MS Access");
		/// <summary>
		/// Four CharacterAtom fields hold the characters p, w, d and = in declaration order. They
		/// are the only CharacterAtom fields in the class, and each holds one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('w');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');
		/// <summary>
		/// The semicolon here is a StringAtom holding a one-character string, not a CharacterAtom
		/// like the four fields above. The two kinds are different types, even for a single
		/// character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateWorkspace");
		public static Compound z11657 = null;
		public static Compound m1640 = null;
		/// <summary>
		/// DEFINSTMAPPING and Instance two lines below are separate atoms, with one Compound field
		/// between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");
		public static Compound m1600 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
		public static Compound z11595 = null;
		public static Compound z11593 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBEngineHelper");
		public static Compound m1552 = null;
		/// <summary>
		/// Rollback, CommitTransaction and BeginTransaction are not next to each other. They appear
		/// in that order, with other Create and Open names between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Compound z11521 = null;
		/// <summary>
		/// OpenDatabase here, OpenConnection and OpenRecordset elsewhere, and the bare Open each
		/// hold their own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenDatabase");
		public static Compound m1498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateUser");
		public static Compound z11493 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGroup");
		public static Compound m1488 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDatabase");
		public static Compound z11483 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
		public static Compound m1470 = null;
		public static Compound m1458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Compound m1442 = null;
		public static Compound m1438 = null;
		public static Compound m1426 = null;
		public static Compound m1412 = null;
		/// <summary>
		/// Seven names follow, from LoginTimeout to Connections, each with one Compound field after
		/// it. The field after DefaultCursorDriver is an exception: the next one, z11371, is
		/// followed by two more Compound fields before WorkspaceHelper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
		public static Compound z11407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolateODBCTrans");
		public static Compound m1402 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Compound z11397 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
		public static Compound m1392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");
		public static Compound z11387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorDriver");
		public static Compound m1378 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
		public static Compound z11371 = null;
		public static Compound m1366 = null;
		public static Compound m1364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkspaceHelper");
		/// <summary>
		/// Open comes straight after WorkspaceHelper, with no Compound field between them. Four
		/// Compound fields then come before Cancel.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Compound z11303 = null;
		public static Compound z11291 = null;
		public static Compound z11287 = null;
		public static Compound z11283 = null;
		/// <summary>
		/// Thirteen names from Cancel to CacheSize follow, mostly alternating with Compound fields.
		/// Updatable appears here without a period and again below as .Updatable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Compound z11267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Compound m1262 = null;
		public static Compound m1258 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		public static Compound z11253 = null;
		public static Compound z11249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReturnsRecords");
		public static Compound m1244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsAffected");
		public static Compound z11239 = null;
		public static Compound z11233 = null;
		/// <summary>
		/// dbQPrepare and Prepare sit next to each other as two separate strings. One is not
		/// derived from the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbQPrepare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
		public static Compound m1202 = null;
		public static Compound m1198 = null;
		/// <summary>
		/// CommandTimeout here ends in a lower-case out. ResetCommandTimeOut and the two
		/// UpgradeHelpers method names use TimeOut with a capital O, so the texts differ by the
		/// case of that one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
		public static Compound m1192 = null;
		public static Compound m1188 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
		public static Compound z11183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastUpdated");
		public static Compound m1178 = null;
		public static Compound m1174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateCreated");
		public static Compound z11169 = null;
		/// <summary>
		/// Here the Compound field z11167 comes before the string m1168 rather than after it. Since
		/// no initializer reads another field, this order affects no value.
		/// </summary>
		public static Compound z11167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Compound z11155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
		public static Compound m1148 = null;
		public static Compound m1146 = null;
		public static Compound z11141 = null;
		public static Compound z11139 = null;
		public static Compound z11137 = null;
		public static Compound z11099 = null;
		/// <summary>
		/// Value, DbType, ParameterName and Direction are bare member names. This DbType is a
		/// different string from the qualified System.Data.DbType text above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Compound m1094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Compound z11089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Compound m1084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Compound m1078 = null;
		public static Compound m1072 = null;
		/// <summary>
		/// CreateParameter is followed directly by the Compound field z11069 and three more
		/// Compound fields before the System.Data.Common.DbParameter name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Compound z11069 = null;
		public static Compound m1064 = null;
		public static Compound m1062 = null;
		public static Compound m1060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Compound z11021 = null;
		/// <summary>
		/// commandParameterBinding begins with a lower-case letter, unlike the other names in the
		/// class. Its case is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandParameterBinding");
		public static Compound m984 = null;
		public static Compound z1961 = null;
		public static Compound z1955 = null;
		public static Compound z1953 = null;
		public static Compound z1951 = null;
		/// <summary>
		/// System.Data.Common.DbParameterCollection is preceded by five Compound fields and
		/// followed by one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		public static Compound m912 = null;
		/// <summary>
		/// adParamUnknown comes before the four ParameterDirection names and, unlike them, has no
		/// namespace prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		public static Compound z1905 = null;
		/// <summary>
		/// Four qualified names follow: ReturnValue, Output, InputOutput and Input. Together they
		/// cover every member of System.Data.ParameterDirection, and each is followed by one
		/// Compound field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Compound m900 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Compound z1895 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Compound m890 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Compound m884 = null;
		public static Compound m882 = null;
		public static Compound m880 = null;
		/// <summary>
		/// System.Data.ParameterDirection is the common prefix of the four names above. For
		/// example, adding .Input to it gives the text held by z1889.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		public static Compound z1841 = null;
		/// <summary>
		/// TableDefs starts a run of dotted names, each followed by one Compound field. The run
		/// covers .ReplicaID, .Relations, .Recordsets, .RecordsAffected, .Properties,
		/// .DesignMasterID, .Connection and .Containers, and two qualified UpgradeHelpers names sit
		/// inside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");
		public static Compound m836 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");
		public static Compound z1831 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");
		public static Compound m826 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");
		public static Compound z1821 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");
		public static Compound z1815 = null;
		/// <summary>
		/// The UpgradeHelpers names hold full dotted method paths, SetCommandTimeOut here and
		/// GetCommandTimeOut next. Each is one string, not a chain of separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Compound z1807 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static Compound m798 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");
		public static Compound z1793 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");
		public static Compound m788 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");
		public static Compound z1783 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");
		public static Compound m778 = null;
		public static Compound m774 = null;
		/// <summary>
		/// Four more names with a leading period follow: .Synchronize, .PopulatePartial,
		/// .NewPassword and .MakeReplica. Each is followed by one Compound field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");
		public static Compound z1769 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");
		public static Compound m764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");
		public static Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");
		public static Compound m754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Compound m742 = null;
		/// <summary>
		/// CreateTableDef and CreateQueryDef sit on consecutive lines with no Compound field
		/// between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");
		public static Compound m722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");
		public static Compound z1717 = null;
		/// <summary>
		/// .CreateProperty with a period is separate from the CreateProperty atom near the top,
		/// m62. The two texts differ by the period alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");
		public static Compound m712 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");
		public static Compound m694 = null;
		/// <summary>
		/// ExecuteNonQuery is followed by the Compound field z1671, and then by Close and DeEnlist
		/// with nothing between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Compound z1671 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		/// <summary>
		/// DeEnlist has a capital E in the middle, and that case is part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		public static Compound z1651 = null;
		/// <summary>
		/// .Version, .Updatable and .Transactions have bare counterparts elsewhere in the class,
		/// and each form has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");
		public static Compound m646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");
		public static Compound z1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");
		public static Compound m636 = null;
		public static Compound z1635 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");
		public static Compound z1627 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Compound m624 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Compound z1613 = null;
		/// <summary>
		/// System.Data.CommandType.StoredProcedure is fully qualified, while CommandType two lines
		/// below is the bare enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Compound z1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		/// <summary>
		/// Four atoms follow one another with no Compound field between them: ResetCommandTimeOut,
		/// DbConnectionHelper, GetCurrentTransaction and TransactionManager.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Compound m604 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
		/// <summary>
		/// DAO.Database is a single dotted string, next to the bare Transaction and Connection
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");
		public static Compound z1597 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Compound z1589 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		public static Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Compound z1559 = null;
		/// <summary>
		/// .Connect, with a period, is a different string from Connection above and
		/// CreateConnection below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");
		public static Compound m552 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		public static Compound z1549 = null;
		/// <summary>
		/// GetFactory, AdoFactoryManager and SPECIALCONSTRUCTOR sit together with no Compound field
		/// between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Compound z1541 = null;
		public static Compound z1539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");
		public static Compound m498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Compound m474 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Compound z1469 = null;
		/// <summary>
		/// Delete is held separately from Remove and RemoveAt, with its own Compound field before
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Compound z1449 = null;
		/// <summary>
		/// FieldsMetadata, with an s after Field, differs from the FieldMetadata names near the
		/// end. The two prefixes are never the same atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Compound m446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// The exclamation mark and the hyphen belong to the stored text of match-case!. It is the
		/// only atom in the class that contains either character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Compound z1433 = null;
		public static Compound z1429 = null;
		/// <summary>
		/// FieldsMetadata.Add holds the dotted path as one string, while Add two lines below is the
		/// bare word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		public static Compound z1407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Compound m398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");
		public static Compound z1395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		/// <summary>
		/// DAO.Index and DAO.Field above are qualified names. Fields and FieldsHelper next to them
		/// are bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Compound z1333 = null;
		public static Compound z1331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Compound z1281 = null;
		/// <summary>
		/// Six names follow, from AllowZeroLength to GetDBType. GetDBType writes DB in capitals,
		/// while GetType and DbType elsewhere use other capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
		public static Compound m276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");
		public static Compound z1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");
		public static Compound m266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");
		public static Compound z1261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");
		public static Compound z1251 = null;
		public static Compound z1249 = null;
		/// <summary>
		/// The atoms from DataTypeEnum to DBUtils include the bare word DAO. DAO followed by .Field
		/// gives the text of m396, and DAO followed by .Database gives the text of z1599.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");
		/// <summary>
		/// GetType is held only as text. The initializer builds a StringAtom and makes no call to
		/// object.GetType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		public static Compound z1241 = null;
		/// <summary>
		/// The FieldMetadata. prefix appears in five atoms: DataType, Ordinal, DefaultValue,
		/// ReadOnly and ColumnName. Bare words such as DataType, Size and OrdinalPosition have
		/// their own fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Compound z1223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
		public static Compound z1221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
		public static Compound z1219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");
		public static Compound z1207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Compound m202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");
		public static Compound z1197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Compound z1187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");
		public static Compound z1183 = null;
		/// <summary>
		/// OrdinalPosition is a different string from FieldMetadata.Ordinal above it. Neither text
		/// is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");
		public static Compound z1165 = null;
		/// <summary>
		/// FieldSize and Size above are separate atoms, and FieldSize does not contain the
		/// capitalised Size as a separate field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");
		public static Compound m160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");
		public static Compound z1155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		public static Compound z1139 = null;
		/// <summary>
		/// .CollatingOrder has a leading period, while Attributes on the next line has none. They
		/// are the last two strings in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// Five Compound fields close the class. Like every other Compound field here, each is null
		/// after type initialization, and no string follows them.
		/// </summary>
		public static Compound m68 = null;
		public static Compound z163 = null;
		public static Compound m58 = null;
		public static Compound z149 = null;
		public static Compound z145 = null;
	}
}
