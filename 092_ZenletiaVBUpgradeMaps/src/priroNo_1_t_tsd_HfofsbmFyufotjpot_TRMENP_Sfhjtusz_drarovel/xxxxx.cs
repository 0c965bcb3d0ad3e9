/*
 * Holds a fixed set of parse-tree values as static fields of one class. Most are string atoms that
 * carry type, member and enum names from the Smo, Agent and Replication namespaces,
 * SQLDMO-prefixed names, Convert call text and a few upper-case words. Alongside them sit two
 * integer atoms and a long run of Compound slots that start out null. The atoms are built once,
 * when the static field initializers run in textual order, and every reader in the application
 * domain then shares them. No method here reads or combines them, so callers reach each value
 * directly through its field name.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Sfhjtusz_drarovel
{
	/// <summary>
	/// For runtime serialization, formatters of this kind write only instance fields. This class
	/// has none, so a serialized xxxxx records its type and no data. None of the static atoms below
	/// is saved or restored with it.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor does nothing. The type has no static constructor, so the language
		/// promises only that the static initializers have run before a static field is first read.
		/// Constructing an instance is not guaranteed to run them.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Every Compound slot starts as null. Code that reads a slot before anything has assigned
		/// it gets null, and calling a member on that null value throws NullReferenceException.
		/// Readers therefore need either a prior assignment or a null check.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2652=null;
		/// <summary>
		/// These slots are public and not readonly, so any code can replace a value, and every
		/// later reader sees the replacement. There is no locking here. Code that assigns from one
		/// thread and reads from another must arrange its own ordering or synchronization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12447=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2430=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12411=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2394=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2392=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12389=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2370=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2346=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2318=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2314=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12287=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2282=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12191=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12187=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12143=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2142=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2136=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12101=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12099=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2076=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2074=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12031=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12027=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12001=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1974=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11951=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11949=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11947=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1868=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11855=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1834=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11833=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11831=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11777=null;
		/// <summary>
		/// Assigning null to a slot returns it to its starting state. A reader cannot tell a slot
		/// that was never set from one that was cleared, because both simply hold null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1772=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1760=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1746=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11745=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1740=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1734=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1728=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11697=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1694=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1688=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1642=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11641=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11617=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11611=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11591=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1560=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1554=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11513=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1490=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1466=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1464=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1358=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1352=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11333=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11323=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11319=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11265=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1216=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1162=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11147=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1070=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1965=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m832=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1765=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m718=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708=null;
		/// <summary>
		/// The m-named and z-named slots share one type and one starting value, and nothing in this
		/// class treats them differently. A caller must pick a slot by its exact name, and the
		/// compiler rejects a misspelled name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m652=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1631=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m590=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1585=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m534=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1385=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m380=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m350=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1301=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m296=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m210=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1205=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1195=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m190=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m148=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z185=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m80=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z175=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m60=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147=null;
		/// <summary>
		/// This is the last Compound slot. Initializers run in textual order, so every slot above
		/// already holds null before the first atom below is constructed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44=null;
		/// <summary>
		/// Each atom field below gets one object from its initializer during type initialization
		/// and keeps it until some code assigns the field. Two reads of m2666 therefore return the
		/// same reference, so ReferenceEquals on them is true. A StringAtom built elsewhere with
		/// the text "BackupDirectory" is a separate object even though its text matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2666=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackupDirectory");
		/// <summary>
		/// This atom and the one above hold bare property-style names with no dotted owner. Text
		/// such as "Server.SQLDataRoot" is not equal to this value under plain string comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2658=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDataRoot");
		/// <summary>
		/// The whole dotted path is held as one string, not as two names. "Tables.Count" is 6 + 1 +
		/// 5 = 12 characters, and it does not equal "Count" held further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2494=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables.Count");
		/// <summary>
		/// Each Convert atom keeps the class name and the method name together. For example,
		/// "Convert.ToInt32" is 7 + 1 + 7 = 15 characters, and it differs from the bare "ToString"
		/// atom held further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12463=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2446=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12429=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDateTime");
		/// <summary>
		/// This holds a static field path rather than a call name, though it sits among the Convert
		/// atoms. It also keeps the full "System." prefix, which the Convert atoms do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DBNull.Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2410=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDouble");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12393=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToBoolean");
		/// <summary>
		/// "Convert.IsDBNull" names a Convert method that returns bool. Its text differs from
		/// "System.DBNull.Value" one line above in both prefix and shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12391=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.IsDBNull");
		/// <summary>
		/// This atom and the three after it hold bare names with no owner or namespace.
		/// "ColumnType" and "ColumnName" share the 6-character prefix "Column", so only an exact
		/// comparison separates them from each other and from the "Column" atom held further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2388=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRecordSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12369=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12345=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		/// <summary>
		/// The cast converts the double literal 1.0 to a long at compile time, giving 1. An
		/// explicit double-to-long conversion truncates toward zero, so this argument is exactly
		/// 1L.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2344=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((System.Int64) 1.0);
		/// <summary>
		/// The text has no parentheses. It differs from "GetColumns().Count" a few fields down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		/// <summary>
		/// The same cast gives 0L from 0.0. Together with m2344, this atom is one of two
		/// IntegerAtom fields in the class; every other atom is a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12315=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((System.Int64) 0.0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12313=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2298=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		/// <summary>
		/// Ordinal equality treats "GetColumns", "GetColumns().Count" and "Count" as three
		/// different values. StartsWith("GetColumns") is true for the first two, and
		/// EndsWith("Count") is true for the last two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12293=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns().Count");
		/// <summary>
		/// This word is held in upper case. Under ordinal comparison, "SpecialConstructor" does not
		/// equal it, while OrdinalIgnoreCase does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2284=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		/// <summary>
		/// This name carries no namespace, unlike the fully qualified Smo names below. A match
		/// against "X.ADORecordSetHelper" fails under exact comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12281=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		/// <summary>
		/// This atom and the next two hold bare member names: "IndexOf", "FindName" and "NameList".
		/// "FindName" and "NameList" share the substring "Name", so Contains("Name") matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12229=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2228=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12223=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameList");
		/// <summary>
		/// This is the only name here under System.Collections. It is the full namespace path of
		/// the framework's StringCollection type, held as one string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2186=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.StringCollection");
		/// <summary>
		/// This atom and those after it hold login-related names. The full type name
		/// "...Smo.LoginCollection" starts with the text of the "...Smo.Login" atom a few fields
		/// down, so a prefix test on that shorter name also accepts this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangePassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2106=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2100=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_LOGIN_TYPE");
		/// <summary>
		/// "Logintype" has a lower-case t. Ordinal comparison with "LoginType", the last segment of
		/// m94's text, says they differ, while StringComparison.OrdinalIgnoreCase says they are
		/// equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logintype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12091=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Language");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12087=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSystemObject");
		/// <summary>
		/// "denyWindowsLogin" starts with a lower-case letter, unlike its neighbours. An ordinal
		/// match against "DenyWindowsLogin" fails.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2082=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("denyWindowsLogin");
		/// <summary>
		/// The text "Microsoft.SqlServer.Management.Smo.Login" is a prefix of the LoginCollection
		/// name and of all four LoginType names held below. StartsWith on this value accepts those
		/// too, so only exact equality picks this name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Login");
		/// <summary>
		/// Bare "LogFile" and the fully qualified "...Smo.LogFile" on the next line are distinct
		/// strings. The bare name equals only the last segment of the full one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");
		/// <summary>
		/// This holds the collection type name for job steps. Its text starts with both
		/// "...Agent.Job" and "...Agent.JobStep" held nearby, so prefix tests on either of those
		/// shorter names also match it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11863=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ID");
		/// <summary>
		/// "OnSuccessAction" and "OnFailAction" share the prefix "On" and the suffix "Action".
		/// Between them sits the upper-case "SQLDMO_JOBSTEPACTION_TYPE" atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11859=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnSuccessAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnFailAction");
		/// <summary>
		/// "DatabaseNameUserName" begins with the 12-character text "DatabaseName" held on the next
		/// line. StartsWith("DatabaseName") therefore accepts both, and only exact equality tells
		/// them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1846=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseNameUserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1842=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1838=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Command");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
		/// <summary>
		/// This dotted name has no "Management" segment, unlike the Smo type names around it. A
		/// prefix test on "Microsoft.SqlServer.Management" does not match it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SqlEnum");
		/// <summary>
		/// This atom and the next two hold bare method names with no owner. "StartMonitor" also
		/// begins with the "Start" text held further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopMonitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMonitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// An upper-case SQLDMO_ name is followed here, in textual order, by a mixed-case bare name
		/// ("Status"). The same arrangement repeats in the frequency fields below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SVCSTATUS_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Jobs");
		/// <summary>
		/// The full JobServer type name also starts with the "...Agent.Job" text, so exact
		/// comparison is needed to keep it apart from the job type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
		/// <summary>
		/// Each upper-case SQLDMO_ frequency name is followed by a bare property name. The three
		/// pairs are "FrequencyType", "FrequencySubDay" and "FrequencyRelativeInterval". All these
		/// bare names share the 9-character prefix "Frequency".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQUENCY_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11733=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQSUB_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencySubDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11727=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQRELATIVE_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRelativeInterval");
		/// <summary>
		/// "FrequencyRecurrenceFactor" and "FrequencyInterval" have no SQLDMO_ atom before them.
		/// "FrequencyInterval" is also a suffix-free match of neither longer frequency name, so
		/// exact comparison and prefix comparison agree for it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1722=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRecurrenceFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyInterval");
		/// <summary>
		/// The four Active names differ only in Start or End and in Time or Date. "ActiveStartTime"
		/// and "ActiveStartDate" share their first 11 characters, "ActiveStart", so any comparison
		/// must run to the full length.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1710=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1706=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndDate");
		/// <summary>
		/// This type name sits under the Replication namespace rather than Smo. A prefix test on
		/// "Microsoft.SqlServer.Management" does not match it. The next field holds the shorter
		/// dotted name "Microsoft.SqlServer.Rmo".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11693=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Rmo");
		/// <summary>
		/// "Alter" is a suffix of both "DoAlter" and "BeginAlter". EndsWith("Alter") is therefore
		/// true for all three of those atoms, while only exact equality selects one of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Schedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoAlter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1660=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginAlter");
		/// <summary>
		/// Bare "JobSchedule" and the fully qualified "...Agent.JobSchedule" on the next line are
		/// different strings. The full name is also a prefix of the JobScheduleCollection name held
		/// above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11615=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
		/// <summary>
		/// "Drop", "Remove", "Stop" and "Start" are short bare names. "Start" is a prefix of
		/// "StartStepID" and "StartMonitor", so only exact comparison isolates it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1610=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1590=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11559=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyToTargetServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobStep");
		/// <summary>
		/// "JobSteps.Add" keeps the owner and method as one dotted string. The "JobSteps" atom
		/// further down is its prefix, and the "Add" atom held later equals only its final segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1550=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddStepToJob");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Job");
		/// <summary>
		/// "StartStepID", "JobSteps", "JobSchedules", "ToString", "JobID" and "Category" are bare
		/// names. "JobSteps" and "JobSchedules" share the prefix "Job" with "JobID" and the "Job"
		/// atom above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartStepID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1512=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedules");
		/// <summary>
		/// Bare "ToString" differs from "Convert.ToString" held near the top. EndsWith("ToString")
		/// is true for both, and exact equality is true for only this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11489=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		/// <summary>
		/// The full job type name is a prefix of the JobStep, JobServer, JobSchedule,
		/// JobCollection, JobStepCollection and JobScheduleCollection names in this class. A
		/// StartsWith test on it accepts all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
		/// <summary>
		/// This atom and those after it cover index names. "...Smo.IndexCollection" starts with the
		/// "...Smo.Index" text held a few fields down, so a prefix test on that name also matches
		/// this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script");
		/// <summary>
		/// "RecalculateSpaceUsage", "SQLObjectList" and "IndexedColumns" are bare names.
		/// "SpaceUsed", held shortly after, shares the substring "Space" with the first one but
		/// neither starts nor ends the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecalculateSpaceUsage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLObjectList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexedColumns");
		/// <summary>
		/// As with the frequency pairs, the upper-case SQLDMO_ index type name comes just before
		/// the bare "IndexType". The bare name also equals the last segment of the
		/// "...Smo.IndexType" text held further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_INDEX_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpaceUsed");
		/// <summary>
		/// Bare "FileGroup" here differs from "...Smo.FileGroup" held later, and it is a prefix of
		/// neither. It equals only the last segment of that full name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGroup");
		/// <summary>
		/// The full Index type name is a prefix of the IndexCollection name and of the IndexType
		/// names held below. StartsWith on it accepts all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
		/// <summary>
		/// Bare "RecoveryModel" matches the last segment of the full RecoveryModel enum name held
		/// near the end. It is not equal to that full text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		/// <summary>
		/// "NoMapMember" sits among the database option names but is not one of the option words
		/// around it. Its text is distinct from all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
		/// <summary>
		/// "Size" is a suffix of both "MaxSize" and "MaximumSize". EndsWith("Size") matches all
		/// three atoms, while exact equality matches only one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");
		/// <summary>
		/// "MaxSize" and "MaximumSize" are two different spellings. They agree for three characters
		/// and then differ, with 'S' against 'i', so neither is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");
		/// <summary>
		/// "Growth" is a prefix of "GrowthType" and a suffix of "FileGrowth". Both a prefix test
		/// and a suffix test on "Growth" therefore accept more than one of these atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");
		/// <summary>
		/// "DbFile" and "DBFiles" differ in the case of the b and in the trailing s. Neither
		/// ordinal nor OrdinalIgnoreCase equality treats them as the same string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
		/// <summary>
		/// The DataFileCollection name starts with the DataFile full name one line above. A prefix
		/// test on the shorter name therefore also accepts the collection name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");
		/// <summary>
		/// The full FileGroup type name here is also a prefix of the FileGroupCollection name two
		/// lines down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
		/// <summary>
		/// "Column" is a prefix of "ColumnType", "ColumnName" and "ColumnsNullByDefault" held
		/// above. "SQLDMO" on the next line is a prefix of every SQLDMO-named atom in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");
		/// <summary>
		/// "Add" and "Count" are the shortest bare names here. Each also appears as the final
		/// segment of a dotted atom, "JobSteps.Add" and "Tables.Count", without being equal to that
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
		/// <summary>
		/// "DRIDefault", "NumericScale", "NumericPrecision", "Name" and "Length" are bare names.
		/// "Name" is contained in several other atoms, so only exact equality selects it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		/// <summary>
		/// The full DataType name and the bare "DataType" on the next line are different strings.
		/// Only the last segment of the full name equals the bare one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");
		/// <summary>
		/// This is the only name that starts with an underscore. Under ordinal ordering, '_' (0x5F)
		/// sorts after the upper-case letters (0x41 to 0x5A) and before the lower-case letters
		/// (0x61 to 0x7A).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// "INHERITANCE" is held fully in upper case, like "TYPEMAPS" and "ACTIVEXTOINTRINSIC"
		/// further down. Mixed-case text matches it only under a case-insensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The full Column name is a prefix of the ColumnCollection name held above. StartsWith on
		/// it accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
		/// <summary>
		/// Each enum member atom holds the enum's full name plus a dot and the member name. For
		/// example, this text is the RestoreActionType text two lines down followed by ".Files".
		/// The members come before the enum name in textual order, so they are constructed first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
		/// <summary>
		/// This SQLDMO-prefixed name sits between the restore group and the backup group. It shares
		/// no dotted prefix with either group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
		/// <summary>
		/// The backup group follows the same layout as the restore group: three member names, then
		/// the BackupActionType name. Each member text starts with that enum name followed by a
		/// dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
		/// <summary>
		/// "SQLDMOjobStepAction_Unknown" has a lower-case j. Ordinal comparison with
		/// "SQLDMOJobStepAction_Unknown" would report a difference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
		/// <summary>
		/// The four StepCompletionAction members come before the enum's own name. "...GotoStep" and
		/// "...GotoNextStep" share the prefix up to "Goto".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
		/// <summary>
		/// This ScheduleFrequencyType group lies under the Replication namespace. It holds eight
		/// members, with "SQLDMOFreq_Valid" placed between them. "...Monthly" is a prefix of
		/// "...MonthlyRelative", so StartsWith on the Monthly text matches both. "Onetime" is held
		/// with a lower-case t.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
		/// <summary>
		/// The ScheduleFrequencySubDay group has five members before its enum name. Each member
		/// text is that enum name plus a dot and a member such as "Hour" or "Minute".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
		/// <summary>
		/// The ScheduleRelativeIntervals group has seven members before its enum name. "First" and
		/// "Fourth" share only "F", so a one-letter prefix test would accept both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
		/// <summary>
		/// The ServerStatus group has five members. "...Offline" is a prefix of
		/// "...OfflinePending", and "...Online" is a prefix of "...OnlinePending". Exact equality
		/// is needed to tell each pair apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
		/// <summary>
		/// The three SQLDMOSvc_ names fall between the ServerStatus members and the ServerStatus
		/// enum name. "SQLDMOSvc_Pausing" and "SQLDMOSvc_Paused" share the prefix "SQLDMOSvc_Paus".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
		/// <summary>
		/// The four SQLDMOJobOutcome_ names share the prefix "SQLDMOJobOutcome_". Each differs only
		/// in the suffix that follows it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
		/// <summary>
		/// "CLASSNOTSUPPORTED" is upper case and has no separator. Its text contains no dot or
		/// underscore, unlike the SQLDMO names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// In this run, SQLDMO_DType names alternate with framework type words. The words mix
		/// casing: "int", "double", "single" and "string" are lower case, while "Decimal",
		/// "Boolean", "DateTime" and "Long" are capitalised. Ordinal comparison therefore treats
		/// "long" and "Long" as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
		/// <summary>
		/// "int" is the shortest type word here, at three characters. It is contained in
		/// "SQLDMO_DTypeInt4" only under a case-insensitive search, because that name uses a
		/// capital I.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");
		/// <summary>
		/// "double" and "single" are held in lower case. "Single" with a capital S would not equal
		/// this atom under ordinal comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");
		/// <summary>
		/// "string" is held in lower case. The framework name "String" or "System.String" would not
		/// equal it under ordinal comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");
		/// <summary>
		/// "typeof" is a language keyword held as text. It sits beside "Long" and "System.Type",
		/// which is the only fully qualified System type name in this run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		/// <summary>
		/// This run holds twelve SQLDMOIndex_ names. "SQLDMOIndex_SortedData" is a prefix of
		/// "SQLDMOIndex_SortedDataReorg", and the three DRI names share "SQLDMOIndex_DRI". Only
		/// exact equality separates each of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
		/// <summary>
		/// EndsWith("ClusteredIndex") is true for both IndexType members, while
		/// EndsWith(".ClusteredIndex") is true only for the ClusteredIndex one. The enum name
		/// follows its members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
		/// <summary>
		/// The MediaTypes group has six members. "...FixedDisk" and "...SharedFixedDisk" differ in
		/// the segment after the last dot, so "FixedDisk" is a suffix of both texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
		/// <summary>
		/// "SQLDMORECOVERY_Unknown" is mostly upper case. It shares no dotted prefix with the
		/// RecoveryModel names that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
		/// <summary>
		/// Each of the three RecoveryModel member texts is the full enum name two lines down plus a
		/// dot and a member name. "Simple" is an example.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
		/// <summary>
		/// The ShrinkMethod group has four members before its enum name. "TruncateOnly" and
		/// "NoTruncate" both contain "Truncate", but at different positions.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
		/// <summary>
		/// "SQLDMOGrowth_MB" sits between the two FileGrowthType members and the enum name. Its
		/// text carries no dotted prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
		/// <summary>
		/// The three LoginType member texts start with both the LoginType name and the shorter
		/// Login type name held above. A prefix test on either also accepts them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
		/// <summary>
		/// The DatabaseStatus group has seven members before "SQLDMODBStat_All", "TYPEMAPS" and the
		/// enum name. "...Offline" here differs from the ServerStatus Offline text in the enum
		/// segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
		/// <summary>
		/// "ACTIVEXTOINTRINSIC" and "_VbControlExtender_Intrinsic" both contain "intrinsic" under a
		/// case-insensitive search. Ordinal Contains("Intrinsic") matches only the second.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last initializer in textual order. If any initializer in the class throws,
		/// the runtime raises TypeInitializationException, and later uses of the type in that
		/// application domain fail. Once every initializer has run without throwing, every atom
		/// field above holds its object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
