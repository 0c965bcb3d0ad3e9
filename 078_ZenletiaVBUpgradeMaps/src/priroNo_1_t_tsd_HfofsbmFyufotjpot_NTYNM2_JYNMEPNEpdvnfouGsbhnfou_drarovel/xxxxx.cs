#pragma warning disable 109
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNEpdvnfouGsbhnfou_drarovel
{
	#region Usings
	using System;
	#endregion
	/// <summary>
	/// Serialization formatters that demand this attribute write only instance fields. Every field
	/// here is static, so a serialized instance carries none of these Compound or StringAtom
	/// values, and deserializing one restores nothing into them. The attribute name resolves
	/// through the using System directive in the region above; dropping that directive would leave
	/// the attribute unresolved unless it were written fully qualified.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Like every Compound slot from here down to z143, this field has no initializer, so it
		/// reads null until some assignment stores a value, and the type initializer never touches
		/// it. It is public, static and not readonly. Any code can replace it at any time, and
		/// because one copy exists per type rather than per instance, the new value is what every
		/// reader in the application domain then sees. Code that reads a slot has to allow for null
		/// if it can run before the slot is filled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2776;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12775;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12771;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12763;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12755;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12739;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12717;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2702;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2698;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2694;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2690;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12685;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12681;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12677;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12673;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12669;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12665;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12661;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12657;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2652;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2648;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2644;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2640;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2636;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2632;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2628;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2624;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2620;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2616;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2612;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2608;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2604;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2600;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2596;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2592;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2586;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2584;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2582;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12543;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2538;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2530;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2522;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2506;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12469;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12465;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12461;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12457;
		/// <summary>
		/// The class has no static constructor, so the runtime may run the type initializer at any
		/// point up to the first access of any static field, reads and writes alike. Storing a
		/// Compound in one of these slots therefore forces the StringAtom fields further down to be
		/// built first. The atoms always exist by the time the first Compound lands here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2452;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2448;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2444;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2440;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2436;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2432;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2424;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2420;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2416;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2412;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2408;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2404;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12399;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12395;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12391;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12383;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12379;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12375;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12371;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12367;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12363;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12359;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12355;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12351;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12347;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12339;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12335;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12331;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12325;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12285;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12281;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12277;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12273;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12269;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12265;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12257;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12253;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12249;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12245;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12241;
		/// <summary>
		/// Declaration order among these slots has no runtime effect, because none of them has an
		/// initializer. Type.GetFields does not promise to return fields in declaration order, so
		/// any lookup of these slots by reflection has to go by exact name, not by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2236;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2232;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2194;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12193;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12173;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12155;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2134;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12115;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2102;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2098;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12093;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12089;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12085;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12081;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12073;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12069;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12065;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12061;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12057;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12053;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12049;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2044;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2040;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2036;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2028;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2024;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2020;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2008;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2004;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2000;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1996;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1992;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1984;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1976;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1970;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1968;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1920;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1918;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1900;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1896;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11891;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1886;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1880;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11873;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11871;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11813;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1812;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11781;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1770;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1768;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1726;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1722;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1716;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1708;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1692;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1672;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11633;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11625;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1620;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1608;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1604;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1596;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1592;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11587;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11579;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11575;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11567;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11559;
		/// <summary>
		/// Each slot is public, so its exact spelling is part of what other code compiles against
		/// or looks up as a string. Renaming or removing a slot breaks those callers. Adding a new
		/// slot changes nothing for the existing ones.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11555;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11535;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11531;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11519;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11517;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1478;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1460;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1418;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11413;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1390;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1388;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11349;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1348;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1344;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1338;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1314;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1292;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1284;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11257;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1252;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11229;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11221;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11213;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11203;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11199;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11161;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11157;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11145;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11109;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11061;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11043;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11005;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1967;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m962;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1943;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m924;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1919;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m914;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1909;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m892;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1873;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1851;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1847;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m838;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833;
		/// <summary>
		/// No lock guards any slot. In .NET, storing an object reference into a field is atomic, so
		/// a concurrent reader gets either the previous Compound or the new one and never a partial
		/// value. Nothing here, though, orders several stores relative to one another across
		/// threads.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m828;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1823;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m818;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1813;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1803;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1789;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m776;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m772;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1763;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1751;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1739;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1701;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1659;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1655;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1647;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1577;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1555;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1525;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m516;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1511;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1485;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1461;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1443;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1439;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1425;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m384;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m242;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m234;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1229;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m224;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m214;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147;
		/// <summary>
		/// The Compound type is written with its full namespace on every declaration because the
		/// file imports only System. A using directive for that namespace would shorten these lines
		/// without changing any field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143;
		/// <summary>
		/// From here to the end, each field is built by passing one string literal to the
		/// StringAtom constructor. Static field initializers run in textual order, so this atom is
		/// made first and m6 last. No initializer reads another field. If one were changed to read
		/// a field declared further down, it would get null, since that field's initializer would
		/// not have run yet. If any StringAtom constructor throws, type initialization fails, and
		/// every later access to any field of this class, Compound slots included, throws
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocumentFragment");
		/// <summary>
		/// This is one string whose three dot-separated segments are VBUtils, MSXML and
		/// TransformNode. Its final segment equals the whole text of z1343 further down, so the two
		/// fields hold different strings that share a suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBUtils.MSXML.TransformNode");
		/// <summary>
		/// SplitText here and splitText in z1585 differ only in the case of the first letter. They
		/// are separate atoms with separate text, and any consumer that compares names
		/// case-sensitively will see them as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitText");
		/// <summary>
		/// System.Xml.XmlCharacterData is the .NET base class for text-like nodes. Its member
		/// names, such as AppendData, DeleteData, InsertData, ReplaceData, Substring and Length,
		/// appear as literals further down alongside the XmlCDataSection type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCharacterData");
		/// <summary>
		/// LinePosition and LineNumber in z11919 match, character for character, the two properties
		/// of System.Xml.XmlException that report where a parse failed. That exception type is
		/// named in z11917 just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineNumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlException");
		/// <summary>
		/// CType is the Visual Basic conversion operator. The atom holds only the keyword text,
		/// with no operand or target type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		/// <summary>
		/// srcText, filePos and errorCode start in lower case, unlike the .NET member names around
		/// them. None of them is a member of System.Exception or System.Xml.XmlException, so they
		/// do not follow the .NET property spelling and must be kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("srcText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("filePos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("errorCode");
		/// <summary>
		/// Message is the text property declared on System.Exception, which m1868 names just below.
		/// System.Xml.XmlException inherits it, so the same name applies to both exception types
		/// listed here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
		/// <summary>
		/// System.Xml.XmlNodeList is the result type of the .NET ChildNodes, SelectNodes and
		/// GetElementsByTagName members, whose names appear as literals further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeList");
		/// <summary>
		/// SetDataType and GetDataType in m1650 form a Get/Set pair of method-style names, matching
		/// the pattern of SetNodeTypedValue and GetNodeTypedValue later in the list. Neither one is
		/// a member of System.Xml.XmlNode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNode");
		/// <summary>
		/// Reset, Current in z11459 and GetEnumerator in z11457 are the member names of the .NET
		/// IEnumerator and IEnumerable interfaces. GetEnumerator returns the enumerator, Current
		/// reads the element at its position, and Reset moves it back before the first element.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumerator");
		/// <summary>
		/// SetNamedItem, RemoveNamedItem, Item, GetNamedItem and Count, down to z11387, are members
		/// of System.Xml.XmlNamedNodeMap, the .NET type of an element's Attributes collection.
		/// GetNamedItem returns null when no node has the given name, and SetNamedItem replaces an
		/// existing node of the same name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNamedNodeMap");
		/// <summary>
		/// In XML naming, the part before a colon is a namespace prefix and the part after it is
		/// the local name. This literal is therefore a qualified name whose prefix and local part
		/// are both dt. It is stored as one string and is not split at the colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dt:dt");
		/// <summary>
		/// XmlNode in .NET has a Normalize method spelled with a capital N. This lower-case literal
		/// is a different string, so an exact, case-sensitive comparison with the .NET name does
		/// not match it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("normalize");
		/// <summary>
		/// Down to m1100, these are the attribute methods of System.Xml.XmlElement.
		/// SetAttributeNode, RemoveAttributeNode and GetAttributeNode work with XmlAttribute
		/// objects. SetAttribute, RemoveAttribute and GetAttribute work with string values. For a
		/// missing attribute, GetAttribute returns an empty string while GetAttributeNode returns
		/// null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlElement");
		/// <summary>
		/// DocumentElement is the System.Xml.XmlDocument property that returns the root element, or
		/// null when the document has none yet.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentElement");
		/// <summary>
		/// From nodeFromID down to async, most literals begin in lower case while the .NET names
		/// around them use Pascal case. Each atom keeps its text exactly, so a differently cased
		/// spelling of any of these would be a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nodeFromID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("abort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("validateOnParse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("url");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resolveExternals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("readyState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parseError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1923 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ontransformnode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("onreadystatechange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1913 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ondataavailable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("async");
		/// <summary>
		/// Save, LoadXml in m872 and Load in z1863 are System.Xml.XmlDocument methods. Load reads
		/// from a stream, reader or URI, and LoadXml parses a string. Both throw
		/// System.Xml.XmlException on malformed input, which is the exception whose members are
		/// named near the top of this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m872 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadXml");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
		/// <summary>
		/// This literal contains a dot, yet it is stored whole as one string, the same as every
		/// other literal here. No field splits it into its two segments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML.TryCatchForLoad");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
		/// <summary>
		/// GetElementsByTagName and the Create methods down to z1797 are System.Xml.XmlDocument
		/// methods. Each Create method returns a node whose OwnerDocument is that document but
		/// which is not yet attached to its tree until it is inserted with a call such as
		/// AppendChild.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetElementsByTagName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1837 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProcessingInstruction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEntityReference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateElement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m812 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDocumentFragment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCDataSection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateAttribute");
		/// <summary>
		/// PreserveWhitespace, Implementation and DocumentType are System.Xml.XmlDocument
		/// properties. PreserveWhitespace has to be set before Load or LoadXml for insignificant
		/// whitespace to be kept as nodes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreserveWhitespace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Implementation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocument");
		/// <summary>
		/// splitText here and SplitText in z12097 are different strings. The .NET method on
		/// System.Xml.XmlText is spelled with a capital S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("splitText");
		/// <summary>
		/// Down to z1515, these are the editing methods of System.Xml.XmlCharacterData. Each takes
		/// a zero-based character offset and a count where it needs one. For example, on the text
		/// abcdef, Substring with offset 1 and count 3 gives bcd, and DeleteData with the same
		/// arguments leaves aef.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerXml");
		/// <summary>
		/// Length is the System.Xml.XmlCharacterData property giving the character count of the
		/// node's data. The lower-case data in z1447 differs in case from the .NET Data property.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m460 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("data");
		/// <summary>
		/// System.Xml.XmlCDataSection derives from System.Xml.XmlCharacterData, so the
		/// character-data method names just above also apply to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCDataSection");
		/// <summary>
		/// IXMLDOMNode and MSXML2 in z1383 are kept as plain text. Neither is a .NET System.Xml
		/// type name, and no atom here joins the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML2");
		/// <summary>
		/// SetNodeTypedValue and GetNodeTypedValue in z1369 form one Get/Set pair.
		/// TransformNodeToObject and TransformNode in z1343 share a prefix but are separate
		/// strings. MSXMLHelper in m342 follows them as a standalone name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNodeTypedValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeTypedValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNodeToObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXMLHelper");
		/// <summary>
		/// ToString is the member every .NET object inherits from System.Object, so this literal
		/// names a method present on each XML type listed here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		/// <summary>
		/// specified, parsed, definition and dataType in m288 are lower-case names. None of them
		/// matches the spelling of a System.Xml.XmlNode member, and they are stored as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("specified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parsed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dataType");
		/// <summary>
		/// SelectSingleNode and SelectNodes in z1277 take an XPath expression. The first returns
		/// the first matching XmlNode or null, and the second returns an XmlNodeList, which is
		/// empty when nothing matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectSingleNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectNodes");
		/// <summary>
		/// ReplaceChild, RemoveChild, InsertBefore, HasChildNodes, CloneNode and AppendChild, down
		/// to z1247, are the tree-editing members of System.Xml.XmlNode. HasChildNodes is a
		/// property there, not a method, although it sits among method names. CloneNode takes a
		/// bool that selects a deep or shallow copy.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertBefore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasChildNodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CloneNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChild");
		/// <summary>
		/// OuterXml includes the node's own markup, while InnerText in z1233 concatenates only the
		/// text of its descendants. For the element with tag b wrapping the text hi, OuterXml keeps
		/// the tags and InnerText is hi.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1241 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OuterXml");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerText");
		/// <summary>
		/// From PreviousSibling down to Attributes in m160, these are navigation and naming
		/// properties of System.Xml.XmlNode. PreviousSibling, NextSibling, FirstChild, LastChild
		/// and ParentNode return null at the edges of the tree. Value is null for element nodes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreviousSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prefix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParentNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OwnerDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NamespaceURI");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChildNodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// System.Xml.XmlAttribute is the node type stored in the XmlNamedNodeMap whose member
		/// names appear further up, and the type returned by GetAttributeNode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlAttribute");
		/// <summary>
		/// Each literal down to z155 is the text of m42, System.Xml.XmlNodeType, followed by a dot
		/// and one enum member name. For example, m80 is that prefix plus .Element. Changing the
		/// prefix in m42 does not update these literals, since each one is a separate constant.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Notation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.EntityReference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Entity");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentFragment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Comment");
		/// <summary>
		/// The XmlNodeType member is spelled CDATA in upper case, which differs from the
		/// XmlCDataSection type name held in m424. An exact match has to use this spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.CDATA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Attribute");
		/// <summary>
		/// TYPEMAPS, INHERITANCE in m44, ACTIVEXTOINTRINSIC in z141 and NODETYPES in m6 are
		/// all-capital names, stored exactly as written like every other literal here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore is part of the literal, so the text begins with an underscore
		/// followed by VbControlExtender, then _Intrinsic. A lookup that trimmed underscores would
		/// not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This is the prefix shared by the twelve XmlNodeType literals above. It is stored on its
		/// own without a member name or trailing dot, so it equals none of them exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// As the last initializer in the class, this atom is built after every other StringAtom
		/// field. Any initializer added after it would be the first to see all the atoms above
		/// already in place.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NODETYPES");
	}
}
