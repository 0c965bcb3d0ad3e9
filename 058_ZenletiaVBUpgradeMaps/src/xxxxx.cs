/*
 * Holds the public static fields of one part of the partial class xxxxx, all typed with the
 * parser's s-expression classes. A long run of Compound fields comes first, each set to null,
 * followed by atoms built from literal strings, integers, one float and two character codes. The
 * string atoms carry the property, method, event-argument and constant names of a spreadsheet grid
 * control, fully qualified .NET, Windows Forms and UpgradeHelpers names, and a few upper-case
 * marker words. No method is declared here, so the fields are plain shared state. The runtime
 * builds each atom once during type initialisation, and each Compound field stays null until code
 * assigns it.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public partial class xxxxx
	{
		/// <summary>
		/// Each Compound field in this run is public, static and not readonly, and its explicit
		/// null matches the default a static reference field would have anyway. Until some code
		/// stores a Compound here, every read returns null, and dereferencing the field before then
		/// throws NullReferenceException. Because the field is static, one assignment is seen by
		/// every user of xxxxx in the process, and no lock or volatile marker orders concurrent
		/// writes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16635 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6602 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6576 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16551 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6546 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16545 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16543 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16541 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16539 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16537 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16535 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16533 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16531 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16529 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16527 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6518 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16509 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6508 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6506 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6504 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6502 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6500 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16491 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16433 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16417 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16413 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6410 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16407 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16375 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16347 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16345 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6342 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16309 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16307 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16305 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16303 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6294 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6290 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16287 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6284 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16281 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6264 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16235 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6234 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6232 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6230 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6228 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6212 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16185 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6184 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6182 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6178 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16149 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16093 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6088 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6070 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5994 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5974 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15967 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15963 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15949 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5900 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5898 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5896 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5894 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15885 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15847 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5834 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15813 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5800 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15741 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15729 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15725 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5724 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5722 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5720 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5704 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5674 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15611 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15605 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15577 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5560 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15555 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15537 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15505 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5480 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15445 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5406 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15383 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15365 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15333 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5328 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5326 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15317 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5308 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15303 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5298 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5256 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15237 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5216 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15171 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15159 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15149 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5144 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5130 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5128 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5126 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5124 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15115 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5106 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5096 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5086 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5076 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5066 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5064 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5062 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5060 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5058 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15049 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14953 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4892 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4872 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4870 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4864 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14841 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14837 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14823 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14751 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14699 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14647 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14627 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4590 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14555 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4544 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14525 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4492 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14489 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14315 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4310 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4282 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14259 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14243 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14227 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14225 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4208 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4206 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4162 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14159 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14139 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14137 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4130 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14125 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4124 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4122 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4120 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4118 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4116 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4114 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4112 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4110 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4108 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14099 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4090 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4088 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4076 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14059 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14057 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14055 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14053 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14051 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4042 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4028 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4014 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4000 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13991 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3984 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13975 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13959 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13941 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3940 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3938 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3936 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3932 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3918 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3902 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13885 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13871 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13843 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3842 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3824 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13815 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3810 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3794 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3778 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3762 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13745 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3726 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3706 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3704 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3686 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3670 = null;

		/// <summary>
		/// The order of these null Compound fields has no effect on their values, because none of
		/// their initialisers reads another field. Inserting or moving one only changes where it
		/// sits in the source.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13665 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13649 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3644 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13623 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13621 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13601 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3596 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13591 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13575 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13559 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3542 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13525 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3508 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3492 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13475 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13459 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13443 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13425 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13407 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3388 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3386 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3368 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13349 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13331 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3314 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13297 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13295 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13293 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13291 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13289 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13287 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3278 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13265 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13261 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13229 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3222 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13213 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13199 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13183 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3176 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3174 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3172 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13163 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13153 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13119 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3112 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3110 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13101 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13087 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3060 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3044 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13039 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3034 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13029 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13023 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3004 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12983 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12981 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12979 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12977 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12975 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12973 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12971 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12969 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12965 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12963 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12961 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12959 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12957 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12955 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12953 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12951 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2914 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2912 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12909 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2906 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2896 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12889 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12881 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12875 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12849 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2846 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2836 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12823 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2818 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12815 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12805 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12803 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12789 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2776 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12745 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2736 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2734 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2732 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2730 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12721 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2680 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12671 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12669 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12667 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12665 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2656 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12647 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12645 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12643 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12641 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12639 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2630 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12621 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2620 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12617 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2614 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12611 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2608 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12605 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2602 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12599 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2596 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12593 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2590 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12587 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2584 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12581 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2578 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12575 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2572 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12569 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2566 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12563 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2560 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12557 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2554 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12551 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2548 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2546 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12543 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12541 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12539 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2530 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12521 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12519 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2516 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2514 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2504 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12483 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12479 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12443 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2412 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12391 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12335 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12333 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2328 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2294 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12269 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12263 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2258 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12255 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2252 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2250 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2236 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2178 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12161 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12159 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2114 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12109 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2104 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12099 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2094 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12089 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2084 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12079 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12031 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2026 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12021 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12009 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1968 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11963 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1958 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11953 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1946 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11905 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1900 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11895 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1890 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11883 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11881 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11879 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1840 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1836 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1832 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1826 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1824 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1774 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1748 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11729 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1682 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1680 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11639 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1634 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1622 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11581 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1564 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11523 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1518 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11511 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11431 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1410 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11351 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1336 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1316 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1306 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11289 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11243 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11227 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1222 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1212 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11207 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11201 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1196 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11175 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11165 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1160 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11159 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1154 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1144 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1118 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1108 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1098 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11093 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1088 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11041 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1036 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1030 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11025 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11015 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1004 = null;

		/// <summary>
		/// z1999 and the fields around it behave exactly like the rest of the run: declared, set to
		/// null, and given no other value here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1999 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1973 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m968 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1963 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m942 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m936 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1931 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1921 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1911 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1885 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1875 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m790 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1785 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1779 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1729 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1719 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m714 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m666 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1661 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m656 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1649 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m638 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1633 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m628 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m608 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1607 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m598 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1593 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m588 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1563 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m558 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1553 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1543 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1457 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m352 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m342 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1337 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m332 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m292 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m272 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1267 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1257 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1141 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m136 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1131 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m126 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z153 = null;

		/// <summary>
		/// z145 is the last field of the leading null run. After it, most fields get a constructed
		/// atom, though a few Compound fields still appear between the atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;

		/// <summary>
		/// StringAtom wraps the literal passed to its constructor. This one holds a dotted
		/// UpgradeHelpers type path as a single string, while the three after it hold bare member
		/// names with no dots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16751 = new StringAtom("UpgradeHelpers.Spread.CellBorderStyleConstants");

		/// <summary>
		/// Static initialisers within one part of a partial class run in the order written, so each
		/// atom below exists once type initialisation of xxxxx has finished. C# leaves the order
		/// between different parts of a partial class unspecified, so an initialiser in another
		/// part that reads one of these fields could still see null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16739 = new StringAtom("CellBorderStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16731 = new StringAtom("ColsFrozen");

		/// <summary>
		/// If any atom constructor in this class threw during type initialisation, the runtime
		/// would mark xxxxx as failed, and every later access to its static members would throw
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16727 = new StringAtom("TypeFloatMax");

		/// <summary>
		/// m6752, like m6750, m6740, z16695 and m6656 further down, is a Compound placed among the
		/// atoms. It starts null exactly like the leading run, so its position here gives it no
		/// value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6752 = null;

		/// <summary>
		/// Unlike its neighbours, this literal starts with a dot, so the atom holds a dotted suffix
		/// rather than a standalone identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6704 = new StringAtom(".NoBeep");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16699 = new StringAtom("GrayAreaBackColor");

		/// <summary>
		/// SetSelection and AddSelection are separate atoms from GetSelection, which appears much
		/// further down. Each name has its own object, so changing one literal leaves the others as
		/// they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6684 = new StringAtom("SetSelection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6750 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6642 = new StringAtom("AddSelection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6740 = null;

		/// <summary>
		/// GetInteger is followed by grid property names: visible column and row counts,
		/// visibility, position, and row and column header display. All are bare identifiers with
		/// no namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16623 = new StringAtom("GetInteger");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16601 = new StringAtom("VisibleCols");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16575 = new StringAtom("VisibleRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16567 = new StringAtom("Visible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z16695 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16563 = new StringAtom("Position");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16559 = new StringAtom("RowHeaderDisplay");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16555 = new StringAtom("ColHeaderDisplay");

		/// <summary>
		/// Refresh is a method name. The Compound m6656 right after it breaks the run of atoms and
		/// starts null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6550 = new StringAtom("Refresh");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m6656 = null;

		/// <summary>
		/// Cursor and cell-border property names come next, one atom each, then a font group
		/// covering strikethrough, underline, size, name, italic and bold.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16517 = new StringAtom("CursorType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6490 = new StringAtom("CursorStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6482 = new StringAtom("CellBorderColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6478 = new StringAtom("CellBorderType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6474 = new StringAtom("FontStrikethru");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6470 = new StringAtom("FontUnderline");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6466 = new StringAtom("FontSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6462 = new StringAtom("FontName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6458 = new StringAtom("FontItalic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6454 = new StringAtom("FontBold");

		/// <summary>
		/// Selection-mode and text-selection property names are followed by CType. Each literal is
		/// a single identifier, and the atom keeps its exact casing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6450 = new StringAtom("SelModeSelected");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6446 = new StringAtom("SelModeSelCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6432 = new StringAtom("SelectionLength");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6416 = new StringAtom("SelectionStart");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6412 = new StringAtom("CType");

		/// <summary>
		/// EditingControl is followed by a fully qualified editor type name held as one dotted
		/// string, then the Enabled, TabIndex and two edit-mode property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16409 = new StringAtom("EditingControl");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6406 = new StringAtom("FarPoint.Win.Spread.CellType.GeneralEditor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6396 = new StringAtom("Enabled");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6392 = new StringAtom("TabIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6388 = new StringAtom("EditModePermanent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6384 = new StringAtom("EditModeReplace");

		/// <summary>
		/// System.Convert.ToString and System.Drawing.Image are fully qualified .NET names. The
		/// ImageCellType and Value atoms beside them hold bare names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6374 = new StringAtom("System.Convert.ToString");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6346 = new StringAtom("System.Drawing.Image");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6344 = new StringAtom("ImageCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16341 = new StringAtom("Value");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6332 = new StringAtom("TypeFloatDecimalPlaces");

		/// <summary>
		/// TypeEditCharSet is followed by four fully qualified CharacterSet member names (Numeric,
		/// AlphaNumeric, Alpha, Ascii) and then the bare name CharacterSet. The member names
		/// therefore come before the type name they extend, an order that recurs in many groups
		/// below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16293 = new StringAtom("TypeEditCharSet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16289 = new StringAtom("FarPoint.Win.Spread.CellType.CharacterSet.Numeric");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6286 = new StringAtom("FarPoint.Win.Spread.CellType.CharacterSet.AlphaNumeric");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16283 = new StringAtom("FarPoint.Win.Spread.CellType.CharacterSet.Alpha");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6280 = new StringAtom("FarPoint.Win.Spread.CellType.CharacterSet.Ascii");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16263 = new StringAtom("CharacterSet");

		/// <summary>
		/// These are date-format and check-box property names. ThreeState sits among them as a
		/// plain value word rather than a Type-prefixed property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16211 = new StringAtom("TypeDateFormat");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16177 = new StringAtom("TypeCheckType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6148 = new StringAtom("ThreeState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16133 = new StringAtom("TypeCheckCenter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16129 = new StringAtom("TypeCheckPicture");

		/// <summary>
		/// These are combo-box property names. The two CharacterAtoms right after them are the only
		/// character atoms in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16125 = new StringAtom("TypeComboBoxString");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6096 = new StringAtom("TypeComboBoxList");

		/// <summary>
		/// CharacterAtom is built by casting an integer code to char, so the atom holds one UTF-16
		/// code unit rather than a string. m6092 and z16091 each hold a single, different code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m6092 = new CharacterAtom((char)116);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z16091 = new CharacterAtom((char)92);

		/// <summary>
		/// Split and Items are member names. They are followed by further combo-box property names
		/// and two button-colour names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16087 = new StringAtom("Split");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16069 = new StringAtom("Items");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6050 = new StringAtom("TypeComboBoxEditable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6046 = new StringAtom("TypeComboBoxCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16017 = new StringAtom("TypeComboBoxIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16013 = new StringAtom("TypeButtonColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15993 = new StringAtom("ButtonColor");

		/// <summary>
		/// TypeHAlign, TypeHAlignConstants and HorizontalAlignment sit together as three separate
		/// atoms. Only the middle one carries the Constants suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5966 = new StringAtom("TypeHAlign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5962 = new StringAtom("TypeHAlignConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5948 = new StringAtom("HorizontalAlignment");

		/// <summary>
		/// These are time-cell property names. TypeTime24HourConstants has the Constants suffix
		/// that sets it apart from the property names beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15933 = new StringAtom("TypeTimeSeparator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5904 = new StringAtom("TypeTimeSeconds");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15899 = new StringAtom("TypeTime24HourConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5884 = new StringAtom("TypeTime24Hour");

		/// <summary>
		/// TypeSpinWrap and TypeSpinInc are spin-cell property names. SpinWrap and
		/// SpinIntegerIncrement further down are separate atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15855 = new StringAtom("TypeSpinWrap");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15851 = new StringAtom("TypeSpinInc");

		/// <summary>
		/// Percent-cell property names cover negative style, minimum, maximum, leading zero,
		/// decimal places and decimal character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5846 = new StringAtom("TypePercentNegStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5842 = new StringAtom("TypePercentMin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5838 = new StringAtom("TypePercentMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15833 = new StringAtom("TypePercentLeadingZero");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15829 = new StringAtom("TypePercentDecPlaces");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15825 = new StringAtom("TypePercentDecimal");

		/// <summary>
		/// Number-cell property names follow in the same shape as the percent group above:
		/// separator flags, negative style, minimum, maximum, leading zero, decimal places and
		/// decimal character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15821 = new StringAtom("TypeNumberShowSep");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15817 = new StringAtom("TypeNumberSeparator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5812 = new StringAtom("TypeNumberNegStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5808 = new StringAtom("TypeNumberMin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5804 = new StringAtom("TypeNumberMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15799 = new StringAtom("TypeNumberLeadingZero");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15795 = new StringAtom("TypeNumberDecPlaces");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15791 = new StringAtom("TypeNumberDecimal");

		/// <summary>
		/// Two float-cell character property names come before the edit-cell character-case names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15787 = new StringAtom("TypeFloatSepChar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5764 = new StringAtom("TypeFloatDecimalChar");

		/// <summary>
		/// TypeEditCharCaseConstants comes before TypeEditCharCase and CharacterCasing. The last is
		/// a bare name whose qualified System.Windows.Forms values appear near the end of the
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5740 = new StringAtom("TypeEditCharCaseConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5728 = new StringAtom("TypeEditCharCase");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15703 = new StringAtom("CharacterCasing");

		/// <summary>
		/// These are date-cell separator and century property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15673 = new StringAtom("TypeDateSeparator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5658 = new StringAtom("TypeDateCentury");

		/// <summary>
		/// Currency-cell property names cover symbol display, separators, minimum and maximum,
		/// leading zero, decimal places and decimal character. TypeLeadingZeroConstants is placed
		/// inside this group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15635 = new StringAtom("TypeCurrencySymbol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15631 = new StringAtom("TypeCurrencyShowSymbol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15627 = new StringAtom("TypeCurrencyShowSep");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15623 = new StringAtom("TypeCurrencySeparator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15619 = new StringAtom("TypeCurrencyMin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15615 = new StringAtom("TypeCurrencyMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5610 = new StringAtom("TypeLeadingZeroConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15609 = new StringAtom("TypeCurrencyLeadingZero");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5604 = new StringAtom("TypeCurrencyDecPlaces");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5600 = new StringAtom("TypeCurrencyDecimal");

		/// <summary>
		/// Combo-box width and drop-down size names come next. MaxDrop is the bare form, and the
		/// two Type-prefixed names precede it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5596 = new StringAtom("TypeComboBoxWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5592 = new StringAtom("TypeComboBoxMaxDrop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5576 = new StringAtom("MaxDrop");

		/// <summary>
		/// match-case! is not an identifier. Its hyphen and trailing exclamation mark set it apart
		/// from every other literal here, and the atom keeps both characters exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15561 = new StringAtom("match-case!");

		/// <summary>
		/// System.IntPtr and Handle.ToInt32 are .NET names, the second a dotted member path held as
		/// one string. TypeComboBoxHwnd and TypeComboBoxCurSel follow as combo-box property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15559 = new StringAtom("System.IntPtr");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15547 = new StringAtom("Handle.ToInt32");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5536 = new StringAtom("TypeComboBoxHwnd");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5528 = new StringAtom("TypeComboBoxCurSel");

		/// <summary>
		/// The auto-search constants enum name comes just before the auto-search property name. The
		/// qualified AutoSearch values appear near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5504 = new StringAtom("TypeComboAutoSearchConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15503 = new StringAtom("TypeComboBoxAutoSearch");

		/// <summary>
		/// Button-cell property names cover text colour, shadow size, light and dark colour, and
		/// alignment. Several are paired with a bare name such as ShadowSize, LightColor or
		/// DarkColor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15499 = new StringAtom("TypeButtonTextColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15495 = new StringAtom("TypeButtonShadowSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15479 = new StringAtom("ShadowSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5464 = new StringAtom("TypeButtonLightColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5444 = new StringAtom("LightColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15425 = new StringAtom("TypeButtonDarkColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15405 = new StringAtom("DarkColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5386 = new StringAtom("TypeButtonAlign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5382 = new StringAtom("TypeButtonAlignConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5364 = new StringAtom("TextAlign");

		/// <summary>
		/// TwoDigitYearMax, TopRow, TextTipDelay and TabStripPolicy are single property names,
		/// unrelated to the button group before them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15345 = new StringAtom("TwoDigitYearMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15341 = new StringAtom("TopRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15337 = new StringAtom("TextTipDelay");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5332 = new StringAtom("TabStripPolicy");

		/// <summary>
		/// Sort and sheet names follow: SortBy, SheetVisible, SheetName, SheetCount and Sheet.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5316 = new StringAtom("SortBy");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15307 = new StringAtom("SheetVisible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5302 = new StringAtom("SheetName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15297 = new StringAtom("SheetCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15283 = new StringAtom("Sheet");

		/// <summary>
		/// In SelBlockRow2, SelBlockRow, SelBlockCol2 and SelBlockCol, the trailing 2 is part of
		/// the literal, so each of the four is a distinct atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15273 = new StringAtom("SelBlockRow2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15269 = new StringAtom("SelBlockRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15255 = new StringAtom("SelBlockCol2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5236 = new StringAtom("SelBlockCol");

		/// <summary>
		/// Selection colour and count names come before the scroll-bar size, tracking and alignment
		/// property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5228 = new StringAtom("SelForeColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5224 = new StringAtom("SelectionCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5220 = new StringAtom("VerticalScrollBarWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15215 = new StringAtom("ScrollBarTrackConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5214 = new StringAtom("ScrollBarTrack");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5210 = new StringAtom("ScrollBarShowMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5206 = new StringAtom("ScrollBarMaxAlign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5202 = new StringAtom("HorizontalScrollBarHeight");

		/// <summary>
		/// RowsFrozen, RowHidden and Row2 are row property names. ColsFrozen near the top of the
		/// atoms is their column counterpart and a separate object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5198 = new StringAtom("RowsFrozen");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5194 = new StringAtom("RowHidden");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5190 = new StringAtom("Row2");

		/// <summary>
		/// RestrictRows, RestrictCols and ReDraw are bare property names. ReDraw's capital D is
		/// part of the literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15183 = new StringAtom("RestrictRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15179 = new StringAtom("RestrictCols");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15175 = new StringAtom("ReDraw");

		/// <summary>
		/// A long run of print-related property names follows: shadows, headers, page range, order
		/// and count, orientation, margins, type, smart print, header and footer text, colour,
		/// grid, border and abort message.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15167 = new StringAtom("PrintShadows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15163 = new StringAtom("PrintRowHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5158 = new StringAtom("PrintPageStart");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5148 = new StringAtom("PrintPageOrder");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15143 = new StringAtom("PrintPageEnd");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5134 = new StringAtom("PrintPageCount");

		/// <summary>
		/// PrintOrientationConstants and PrintTypeConstants below are enum names placed just before
		/// the property they go with in this listing. Their fully qualified values appear later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15129 = new StringAtom("PrintOrientationConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5114 = new StringAtom("PrintOrientation");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15105 = new StringAtom("PrintMarginTop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15095 = new StringAtom("PrintMarginRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15085 = new StringAtom("PrintMarginLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15075 = new StringAtom("PrintMarginBottom");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15065 = new StringAtom("PrintTypeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5048 = new StringAtom("PrintType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5040 = new StringAtom("PrintSmartPrint");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5036 = new StringAtom("PrintHeader");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5032 = new StringAtom("PrintFooter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5028 = new StringAtom("PrintColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5024 = new StringAtom("PrintGrid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5020 = new StringAtom("PrintColHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5016 = new StringAtom("PrintBorder");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5012 = new StringAtom("PrintAbortMsg");

		/// <summary>
		/// Multi-select, focus and text-cell size names are followed by MaxRows and MaxCols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5008 = new StringAtom("MultiSelIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5004 = new StringAtom("MultiSelCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5000 = new StringAtom("MoveActiveOnFocus");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4996 = new StringAtom("MaxTextCellWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14991 = new StringAtom("MaxTextCellHeight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14987 = new StringAtom("MaxRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14983 = new StringAtom("MaxCols");

		/// <summary>
		/// These are block-selection, grid-line and formula property names. Formula and FormulaSync
		/// are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14979 = new StringAtom("IsBlockSelected");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14975 = new StringAtom("GridShowVert");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14971 = new StringAtom("GridShowHoriz");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14967 = new StringAtom("GridColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14963 = new StringAtom("FormulaSync");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4952 = new StringAtom("Formula");

		/// <summary>
		/// Lock, DestRow, DestCol and Col2 are short member names. Col2, like Row2 above, keeps its
		/// digit as part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14943 = new StringAtom("Lock");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14939 = new StringAtom("DestRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14935 = new StringAtom("DestCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14931 = new StringAtom("Col2");

		/// <summary>
		/// WordWrap is followed by two fully qualified System.Drawing.Text.HotkeyPrefix values and
		/// then the bare property name HotkeyPrefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14891 = new StringAtom("WordWrap");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14871 = new StringAtom("System.Drawing.Text.HotkeyPrefix.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14869 = new StringAtom("System.Drawing.Text.HotkeyPrefix.Show");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14863 = new StringAtom("HotkeyPrefix");

		/// <summary>
		/// TypeVAlign, TypeVAlignConstants and VerticalAlignment mirror the horizontal-alignment
		/// trio earlier, as three separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4840 = new StringAtom("TypeVAlign");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4836 = new StringAtom("TypeVAlignConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4822 = new StringAtom("VerticalAlignment");

		/// <summary>
		/// TypeSpin is followed by spin and range names (SpinWrap, SpinIntegerIncrement,
		/// MaximumValue, MinimumValue), with Cells placed between the two range names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14807 = new StringAtom("TypeSpin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4750 = new StringAtom("SpinWrap");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4698 = new StringAtom("SpinIntegerIncrement");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4646 = new StringAtom("MaximumValue");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4626 = new StringAtom("Cells");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14589 = new StringAtom("MinimumValue");

		/// <summary>
		/// These are event-argument and handler type names. A dotted ActiveSheet method path is
		/// held as one string between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4554 = new StringAtom("TextTipFetchEventArgs");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14543 = new StringAtom("TopLeftChangeEventArgs");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4524 = new StringAtom("ActiveSheet.GetPreferredColumnWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14491 = new StringAtom("LeaveRowEventHandler");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4488 = new StringAtom("LeaveCellEventArgs");

		/// <summary>
		/// Cell and row method names follow: InsertRows, SetText, Focus, SetActiveCell, GetText,
		/// then the Text, Label and Row names and GetSelection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14323 = new StringAtom("InsertRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14319 = new StringAtom("SetText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4314 = new StringAtom("Focus");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14309 = new StringAtom("SetActiveCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14281 = new StringAtom("GetText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4258 = new StringAtom("Text");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4242 = new StringAtom("Label");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4226 = new StringAtom("Row");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4224 = new StringAtom("GetSelection");

		/// <summary>
		/// Height and ClientRectangle are member names, followed by a screen-coordinate lookup
		/// method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14207 = new StringAtom("Height");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14205 = new StringAtom("ClientRectangle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14161 = new StringAtom("GetCellFromScreenCoord");

		/// <summary>
		/// KeyCodeConstants and VBRUN are kept as two atoms, and SetActionKey follows. A dotted
		/// ActiveSheet row-height path comes after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4138 = new StringAtom("KeyCodeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4136 = new StringAtom("VBRUN");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4134 = new StringAtom("SetActionKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14129 = new StringAtom("ActiveSheet.GetPreferredRowHeight");

		/// <summary>
		/// EditEnterAction is the property name whose qualified values and constants enum name
		/// appear further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4098 = new StringAtom("EditEnterAction");

		/// <summary>
		/// The column sort-indicator constants name and its set and get method names stand
		/// together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14089 = new StringAtom("ColUserSortIndicatorConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14087 = new StringAtom("SetColUserSortIndicator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14075 = new StringAtom("GetColUserSortIndicator");

		/// <summary>
		/// ScrollBarsConstants, ScrollBars, ColumnHeaderVisible and RetainSelectionBlock are single
		/// names. The ScrollBars values appear later under a different enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4058 = new StringAtom("ScrollBarsConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14041 = new StringAtom("ScrollBars");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14027 = new StringAtom("ColumnHeaderVisible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14013 = new StringAtom("RetainSelectionBlock");

		/// <summary>
		/// LockForeColor and LockBackColor are split by OLE_COLOR, whose underscore is part of the
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13999 = new StringAtom("LockForeColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3990 = new StringAtom("OLE_COLOR");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13983 = new StringAtom("LockBackColor");

		/// <summary>
		/// Sheet-operation method names start here and run through the delete methods: combo clear,
		/// range swap, sort keys and order, row and column item data, sorting, showing and
		/// searching cells, and typed setters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3974 = new StringAtom("TypeComboBoxClear");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3958 = new StringAtom("SwapRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13931 = new StringAtom("SetSortKeyOrder");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13917 = new StringAtom("GetSortKeyOrder");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13901 = new StringAtom("SetRowItemData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3884 = new StringAtom("SetSortKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3870 = new StringAtom("GetSortKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13841 = new StringAtom("Sort");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13823 = new StringAtom("ShowCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13819 = new StringAtom("SearchRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3814 = new StringAtom("SearchCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13809 = new StringAtom("SetInteger");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13793 = new StringAtom("SetFloat");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13777 = new StringAtom("SetColItemData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13761 = new StringAtom("SetCellDirtyFlag");

		/// <summary>
		/// SetArray is followed by save and picture names. PictureTypeConstants sits just before
		/// SavePicture.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3744 = new StringAtom("SetArray");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13725 = new StringAtom("SaveToFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3710 = new StringAtom("SaveTabFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13705 = new StringAtom("PictureTypeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13703 = new StringAtom("SavePicture");

		/// <summary>
		/// Reset, reset-sheet, cell-span removal and recalculation method names come next.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13685 = new StringAtom("ResetSheet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13669 = new StringAtom("Reset");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3664 = new StringAtom("RemoveCellSpan");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3648 = new StringAtom("Recalc");

		/// <summary>
		/// These are text-file load names. LoadTextFileConstants is kept distinct from the
		/// LoadTextFileClearDataOnly value further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13627 = new StringAtom("LoadTabFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3622 = new StringAtom("LoadTextFileConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3620 = new StringAtom("LoadTextFile");

		/// <summary>
		/// The scroll-bar visibility queries are followed by file and cell checks and InsertCols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3600 = new StringAtom("IsVerticalScrollBarVisible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13595 = new StringAtom("IsHorizontalScrollBarVisible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3590 = new StringAtom("IsExcelFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3574 = new StringAtom("IsCellSelected");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3558 = new StringAtom("InsertCols");

		/// <summary>
		/// OpenExcel and the getter method names after it (row item data, float, custom name,
		/// column item data, cell dirty flag) are bare identifiers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13541 = new StringAtom("OpenExcel");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3524 = new StringAtom("GetRowItemData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13507 = new StringAtom("GetFloat");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13491 = new StringAtom("GetCustomName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3474 = new StringAtom("GetColItemData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3458 = new StringAtom("GetCellDirtyFlag");

		/// <summary>
		/// Export method names cover XML, HTML, a range to HTML and two Excel workbook exports.
		/// ExcelSaveFlagConstants sits between the workbook exports.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3442 = new StringAtom("ExportToXml");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3424 = new StringAtom("ExportToHtml");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3406 = new StringAtom("ExportRangeToHtml");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13387 = new StringAtom("ExcelSaveFlagConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13385 = new StringAtom("ExportExcelBookEx");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13367 = new StringAtom("ExportExcelBook");

		/// <summary>
		/// DeleteSheets, DeleteRows and DeleteCols close the run of sheet-operation method names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3348 = new StringAtom("DeleteSheets");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3330 = new StringAtom("DeleteRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13313 = new StringAtom("DeleteCols");

		/// <summary>
		/// SelectBlockOptionsConstants and SelectionBlockOptions are followed by shadow and colour
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3296 = new StringAtom("SelectBlockOptionsConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13277 = new StringAtom("SelectionBlockOptions");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13269 = new StringAtom("ShadowDark");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3264 = new StringAtom("ShadowText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3260 = new StringAtom("ForeColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3238 = new StringAtom("ShadowColor");

		/// <summary>
		/// ActiveSheet.SelectionBackColor is a dotted member path held as one string, not two
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3234 = new StringAtom("ActiveSheet.SelectionBackColor");

		/// <summary>
		/// The operation-mode constants name and property name stand together. The qualified
		/// OperationMode values appear at the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3228 = new StringAtom("OperationModeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13221 = new StringAtom("OperationMode");

		/// <summary>
		/// Row height and child-index method names come next, with the Controls and Parent member
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3212 = new StringAtom("SetRowHeight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3198 = new StringAtom("GetRowHeight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3182 = new StringAtom("SetChildIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13175 = new StringAtom("GetChildIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13173 = new StringAtom("Controls");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13171 = new StringAtom("Parent");

		/// <summary>
		/// EditMode, RowHeaderVisible and DataRowCnt are property names. DataColCnt appears later
		/// as a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3162 = new StringAtom("EditMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3152 = new StringAtom("RowHeaderVisible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3144 = new StringAtom("DataRowCnt");

		/// <summary>
		/// These are column hidden and width methods. Col sits between the hidden pair as its own
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3118 = new StringAtom("SetColHidden");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13111 = new StringAtom("Col");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13109 = new StringAtom("GetColHidden");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3100 = new StringAtom("SetColWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3086 = new StringAtom("GetColWidth");

		/// <summary>
		/// This is the only FloatAtom in the class, built from the double literal 8.25. It holds a
		/// value rather than a name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom z13075 = new FloatAtom(8.25);

		/// <summary>
		/// Width and the clipboard, clear-range and cell-span method names come next.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13059 = new StringAtom("Width");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13043 = new StringAtom("ClipboardPaste");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3038 = new StringAtom("ClipboardCut");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13033 = new StringAtom("ClipboardCopy");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3028 = new StringAtom("ClearSelection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3022 = new StringAtom("ClearRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13003 = new StringAtom("AddCellSpan");

		/// <summary>
		/// CellTypeConstants, Var and CellTypeCurrency are bare names. They are followed by fully
		/// qualified cell-type class names, with two integer atoms placed among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2982 = new StringAtom("CellTypeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2936 = new StringAtom("Var");

		/// <summary>
		/// m2932 holds the same text as m1360 further down, yet the two are separate objects from
		/// separate constructor calls. Editing one literal leaves the other unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2932 = new StringAtom("CellTypeCurrency");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12913 = new StringAtom("FarPoint.Win.Spread.CellType.CellTypeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12911 = new StringAtom("FarPoint.Win.Spread.CellType.PercentCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2908 = new StringAtom("FarPoint.Win.Spread.CellType.CurrencyCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12905 = new StringAtom("FarPoint.Win.Spread.CellType.CheckBoxCellType");

		/// <summary>
		/// IntegerAtom is built from a long literal, the L suffix, so each integer atom holds a
		/// 64-bit value even when the number is small.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12903 = new IntegerAtom(10L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12901 = new StringAtom("FarPoint.Win.Spread.CellType.ComboBoxCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12895 = new StringAtom("FarPoint.Win.Spread.CellType.ImageCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2890 = new IntegerAtom(9L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2888 = new StringAtom("FarPoint.Win.Spread.CellType.NumberCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2880 = new StringAtom("FarPoint.Win.Spread.CellType.TextCellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2874 = new StringAtom("FarPoint.Win.Spread.CellType.DateTimeCellType");

		/// <summary>
		/// Two fully qualified System.Windows.Forms.BorderStyle values are followed by the bare
		/// name BorderStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2848 = new StringAtom("System.Windows.Forms.BorderStyle.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12845 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12835 = new StringAtom("BorderStyle");

		/// <summary>
		/// BlockMode and BackColorStyle are property names. They are followed by two qualified
		/// SelectionPolicy values and the bare SelectionPolicy name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new StringAtom("BlockMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2822 = new StringAtom("BackColorStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12817 = new StringAtom("FarPoint.Win.Spread.Model.SelectionPolicy.Single");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2814 = new StringAtom("FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2804 = new StringAtom("SelectionPolicy");

		/// <summary>
		/// ActiveSheet and ActiveColumnIndex are bare member names. ActiveRowIndex appears later as
		/// its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2802 = new StringAtom("ActiveSheet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12775 = new StringAtom("ActiveColumnIndex");

		/// <summary>
		/// Unlike the identifiers around it, this atom holds a whole English sentence with spaces,
		/// and the text is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12763 = new StringAtom("ToolTipFetch event is always fired if a cell has a cellnote");

		/// <summary>
		/// CellNoteIndicator is followed by the unit-type and user-resize names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2744 = new StringAtom("CellNoteIndicator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new StringAtom("UnitTypeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2720 = new StringAtom("UnitType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12679 = new StringAtom("UserResizeRow");

		/// <summary>
		/// UserResizeConstants2 keeps its trailing 2, so it is a different atom from
		/// UserResizeConstants two fields below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2670 = new StringAtom("UserResizeConstants2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12655 = new StringAtom("UserResizeCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2646 = new StringAtom("UserResizeConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12629 = new StringAtom("UserResize");

		/// <summary>
		/// This run counts down from 32 to 3 without 31, 10, 9, 8 or 4. The values 10 and 9 appear
		/// above, and 8 and 4 appear below. Across the class there is one IntegerAtom for each
		/// value from 0 through 30, plus 32 and 100, and no value appears twice.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2618 = new IntegerAtom(32L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12615 = new IntegerAtom(30L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2612 = new IntegerAtom(29L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12609 = new IntegerAtom(28L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2606 = new IntegerAtom(27L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12603 = new IntegerAtom(26L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2600 = new IntegerAtom(25L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12597 = new IntegerAtom(24L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2594 = new IntegerAtom(23L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12591 = new IntegerAtom(22L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2588 = new IntegerAtom(21L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12585 = new IntegerAtom(20L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2582 = new IntegerAtom(19L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12579 = new IntegerAtom(18L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2576 = new IntegerAtom(17L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12573 = new IntegerAtom(16L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2570 = new IntegerAtom(15L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12567 = new IntegerAtom(14L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2564 = new IntegerAtom(13L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12561 = new IntegerAtom(12L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2558 = new IntegerAtom(11L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12555 = new IntegerAtom(7L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2552 = new IntegerAtom(6L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12549 = new IntegerAtom(5L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2544 = new IntegerAtom(3L);

		/// <summary>
		/// Action is followed by TypeButtonTypeConstants, FPSpread, TypeButtonType, TwoState and
		/// CellType, then a fully qualified button cell-type class name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12529 = new StringAtom("Action");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2520 = new StringAtom("TypeButtonTypeConstants");

		/// <summary>
		/// FPSpread, FpSpread and fpSpread further down are three distinct atoms that differ only
		/// in letter case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2518 = new StringAtom("FPSpread");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12503 = new StringAtom("TypeButtonType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2482 = new StringAtom("TwoState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new StringAtom("CellType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2478 = new StringAtom("FarPoint.Win.Spread.CellType.ButtonCellType");

		/// <summary>
		/// LeftCol is followed by date minimum and maximum names and then the button picture names,
		/// with StdPicture between the two picture names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12461 = new StringAtom("LeftCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2442 = new StringAtom("TypeDateMin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12411 = new StringAtom("TypeDateMax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12395 = new StringAtom("TypeButtonPictureDown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2390 = new StringAtom("StdPicture");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12389 = new StringAtom("TypeButtonPicture");

		/// <summary>
		/// These are row and column header property names, with ProcessTab and DataColCnt among
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12385 = new StringAtom("ActiveRowIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12381 = new StringAtom("RowHeadersShow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12377 = new StringAtom("RowHeadersColumns");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12373 = new StringAtom("RowHeadersAutoTextIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12369 = new StringAtom("RowHeadersAutoText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12365 = new StringAtom("ProcessTab");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12361 = new StringAtom("DataColCnt");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12357 = new StringAtom("ColHeadersShow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12353 = new StringAtom("ColHeadersRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12349 = new StringAtom("ColHeadersAutoTextIndex");

		/// <summary>
		/// ActiveSheet.Columns, Cells.Get, RowHeader.Cells.Get and Columns.Get are dotted member
		/// paths, each held whole in one atom. _Sheet1 between them keeps its leading underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2342 = new StringAtom("ActiveSheet.Columns");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12339 = new StringAtom("_Sheet1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2334 = new StringAtom("Cells.Get");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2332 = new StringAtom("RowHeader.Cells.Get");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12327 = new StringAtom("Columns.Get");

		/// <summary>
		/// Header-display, change, clipboard, cell tag and note, text-tip and button-draw-mode
		/// names come next. Several end in Constants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12293 = new StringAtom("HeaderDisplayConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2292 = new StringAtom("ColHeadersAutoText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2288 = new StringAtom("ChangeMade");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12283 = new StringAtom("ClipboardOptions");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2278 = new StringAtom("CellTag");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12273 = new StringAtom("CellNote");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2268 = new StringAtom("TextTipConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12267 = new StringAtom("TextTip");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2262 = new StringAtom("ButtonDrawModeConstants");

		/// <summary>
		/// Four more integer atoms, 8, 4, 2 and 0, fill values the descending run above passed
		/// over.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12259 = new IntegerAtom(8L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2256 = new IntegerAtom(4L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12253 = new IntegerAtom(2L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2248 = new IntegerAtom(0L);

		/// <summary>
		/// ButtonDrawMode, the automatic clipboard and calculation flags, and the Allow* property
		/// names are followed by the integer atom for 1 and ActiveSheetIndex.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12235 = new StringAtom("ButtonDrawMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12227 = new StringAtom("AutoClipboard");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12223 = new StringAtom("AutoCalc");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2216 = new StringAtom("AllowUserFormulas");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2212 = new StringAtom("AllowRowMove");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2208 = new StringAtom("AllowEditOverflow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new StringAtom("AllowDragDrop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2200 = new StringAtom("AllowColumnMove");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12195 = new StringAtom("AllowCellOverflow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12179 = new IntegerAtom(1L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12177 = new StringAtom("ActiveSheetIndex");

		/// <summary>
		/// There are nine EditEnterAction value names, and EditEnterActionConstants comes after
		/// them. As in most groups from here on, the members precede the name of the set they share
		/// a prefix with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2118 = new StringAtom("EditEnterActionNextRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12113 = new StringAtom("EditEnterActionSame");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2108 = new StringAtom("EditEnterActionPrevious");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12103 = new StringAtom("EditEnterActionNext");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2098 = new StringAtom("EditEnterActionRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12093 = new StringAtom("EditEnterActionLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2088 = new StringAtom("EditEnterActionDown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12083 = new StringAtom("EditEnterActionUp");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2078 = new StringAtom("EditEnterActionNone");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new StringAtom("EditEnterActionConstants");

		/// <summary>
		/// There are four ScrollBars value names, followed by FPScrollBarsConstants, whose prefix
		/// differs from the ScrollBarsConstants atom earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2030 = new StringAtom("ScrollBarsBoth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12025 = new StringAtom("ScrollBarsVertical");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2020 = new StringAtom("ScrollBarsHorizontal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12015 = new StringAtom("ScrollBarsNone");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2008 = new StringAtom("FPScrollBarsConstants");

		/// <summary>
		/// There are four user-resize value names, followed by FpUserResizeConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967 = new StringAtom("UserResizeBoth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1962 = new StringAtom("UserResizeRows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11957 = new StringAtom("UserResizeColumns");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1952 = new StringAtom("UserResizeNone");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11945 = new StringAtom("FpUserResizeConstants");

		/// <summary>
		/// Four qualified PrintType values are followed by the qualified PrintType name itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1904 = new StringAtom("FarPoint.Win.Spread.PrintType.PageRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11899 = new StringAtom("FarPoint.Win.Spread.PrintType.CurrentPage");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1894 = new StringAtom("FarPoint.Win.Spread.PrintType.CellRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11889 = new StringAtom("FarPoint.Win.Spread.PrintType.All");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1878 = new StringAtom("FarPoint.Win.Spread.PrintType");

		/// <summary>
		/// 100 is the largest integer atom. PageZoomFactor, fpSpreadPreview and PageViewPercentage
		/// follow it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11775 = new IntegerAtom(100L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1772 = new StringAtom("PageZoomFactor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new StringAtom("fpSpreadPreview");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new StringAtom("PageViewPercentage");

		/// <summary>
		/// PrintSheet, the control names fpSpread and vaSpread, and Handle, PrintPreview, hWnd and
		/// AllowUserZoom are followed by FpSpread.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11747 = new StringAtom("PrintSheet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new StringAtom("fpSpread");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1734 = new StringAtom("vaSpread");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1728 = new StringAtom("Handle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new StringAtom("PrintPreview");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11705 = new StringAtom("hWnd");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11689 = new StringAtom("AllowUserZoom");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new StringAtom("FpSpread");

		/// <summary>
		/// There are three unit-type value names, followed by FpUnitType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1638 = new StringAtom("VGABase");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11633 = new StringAtom("Twips");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1628 = new StringAtom("Normal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11621 = new StringAtom("FpUnitType");

		/// <summary>
		/// There are three user-resize on, off and default names, followed by FpUserResizeEnum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1580 = new StringAtom("UserResizeOn");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new StringAtom("UserResizeOff");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1570 = new StringAtom("UserResizeDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11563 = new StringAtom("FpUserResizeEnum");

		/// <summary>
		/// There are two button-type value names, followed by FpButtonType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1522 = new StringAtom("TypeButtonTypeTwoState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11517 = new StringAtom("TypeButtonTypeNormal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1510 = new StringAtom("FpButtonType");

		/// <summary>
		/// mapped is a lowercase plain word rather than a control or .NET identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11469 = new StringAtom("mapped");

		/// <summary>
		/// There are three qualified CellVerticalAlignment values, followed by the qualified type
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1430 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1420 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11409 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment");

		/// <summary>
		/// There are sixteen CellType value names, followed by FpCellType. CellTypePicture and
		/// CellTypePic are distinct literals, and m1360 repeats the text of m2932.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new StringAtom("CellTypeScientific");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new StringAtom("CellTypeTime");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new StringAtom("CellTypeCurrency");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new StringAtom("CellTypeStaticText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new StringAtom("CellTypePicture");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new StringAtom("CellTypePic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1340 = new StringAtom("CellTypeOwnerDrawn");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11335 = new StringAtom("CellTypeInteger");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330 = new StringAtom("CellTypeFloat");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11325 = new StringAtom("CellTypePercent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1320 = new StringAtom("CellTypeNumber");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11315 = new StringAtom("CellTypeEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new StringAtom("CellTypeDate");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11305 = new StringAtom("CellTypeComboBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new StringAtom("CellTypeCheckBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new StringAtom("CellTypeButton");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1288 = new StringAtom("FpCellType");

		/// <summary>
		/// These four dotted FPSpread enum names each end in Constants, and no member names sit
		/// next to them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11247 = new StringAtom("FPSpread.CellNoteIndicatorConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1242 = new StringAtom("FPSpread.PrintScalingMethodConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237 = new StringAtom("FPSpread.AppearanceStyleConstants");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new StringAtom("FPSpread.AppearanceConstants");

		/// <summary>
		/// CLASSNOTSUPPORTED is an all-capitals word with no dots, set apart from the API names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11231 = new StringAtom("CLASSNOTSUPPORTED");

		/// <summary>
		/// There are five qualified SelectionBlockOptions values, followed by the qualified type
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1226 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11221 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1216 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11211 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1206 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1200 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions");

		/// <summary>
		/// There are three qualified PrintOrientation values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11195 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new StringAtom("FarPoint.Win.Spread.PrintOrientation");

		/// <summary>
		/// There are three qualified PrintPageOrder values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1174 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1164 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1158 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder");

		/// <summary>
		/// There are three UpgradeHelpers TypeTime24Hour24Enum values, followed by the enum name,
		/// all held as dotted strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11153 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum");

		/// <summary>
		/// Qualified PercentNegativeFormat values are mixed with TypePercentNegStyle names. The
		/// qualified type name comes last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.UseRegional");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new StringAtom("TypePercentNegStyle8");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1122 = new StringAtom("TypePercentNegStyle7");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11117 = new StringAtom("TypePercentNegStyle6");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new StringAtom("TypePercentNegStyle5");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11107 = new StringAtom("TypePercentNegStyle4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentAfter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11097 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentBefore");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1092 = new StringAtom("TypePercentNegStyle1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat");

		/// <summary>
		/// There are six qualified NegativeFormat values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11061 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1056 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat");

		/// <summary>
		/// There are three System.Windows.Forms.CharacterCasing values, followed by the qualified
		/// type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045 = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11035 = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11029 = new StringAtom("System.Windows.Forms.CharacterCasing");

		/// <summary>
		/// There are three qualified LeadingZero values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1024 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11019 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1014 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1008 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero");

		/// <summary>
		/// There are four qualified AutoSearch values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11003 = new StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m998 = new StringAtom("FarPoint.Win.AutoSearch.SingleCharacter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new StringAtom("FarPoint.Win.AutoSearch.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new StringAtom("FarPoint.Win.AutoSearch");

		/// <summary>
		/// There are four qualified ButtonTextAlign values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m972 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1967 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m962 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new StringAtom("FarPoint.Win.ButtonTextAlign");

		/// <summary>
		/// There are three qualified TabStripPolicy values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m946 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1941 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy");

		/// <summary>
		/// There are four qualified ScrollBarTrackPolicy values, followed by the qualified type
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m930 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1925 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m920 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy");

		/// <summary>
		/// There are seven SearchFlags value names, followed by SearchFlagsConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new StringAtom("SearchFlagsSortedDescending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new StringAtom("SearchFlagsSortedAscending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new StringAtom("SearchFlagsCaseSensitive");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new StringAtom("SearchFlagsValue");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m884 = new StringAtom("SearchFlagsPartialMatch");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new StringAtom("SearchFlagsGreaterOrEqual");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m874 = new StringAtom("SearchFlagsNone");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new StringAtom("SearchFlagsConstants");

		/// <summary>
		/// Seven qualified System.Drawing.Imaging.ImageFormat values and nine PictureType names are
		/// followed by the qualified ImageFormat type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new StringAtom("System.Drawing.Imaging.ImageFormat.Wmf");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new StringAtom("System.Drawing.Imaging.ImageFormat.Icon");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new StringAtom("System.Drawing.Imaging.ImageFormat.Tiff");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new StringAtom("System.Drawing.Imaging.ImageFormat.Png");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new StringAtom("System.Drawing.Imaging.ImageFormat.Gif");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new StringAtom("System.Drawing.Imaging.ImageFormat.Bmp");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new StringAtom("PictureTypeWBMP");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new StringAtom("PictureTypeUnknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new StringAtom("PictureTypeTGA");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new StringAtom("PictureTypeRAS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new StringAtom("PictureTypePNM");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new StringAtom("PictureTypePGX");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new StringAtom("PictureTypePCX");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new StringAtom("PictureTypeJPC");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1789 = new StringAtom("PictureTypeJP2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new StringAtom("System.Drawing.Imaging.ImageFormat");

		/// <summary>
		/// Three qualified IncludeHeaders values and LoadTextFileClearDataOnly are followed by the
		/// qualified IncludeHeaders name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new StringAtom("LoadTextFileClearDataOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders");

		/// <summary>
		/// Two qualified ExcelSaveFlags values are followed by the ExcelSaveFlags name and a
		/// shorter dotted name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1747 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new StringAtom("FarPoint.Excel.ExcelSaveFlags");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1739 = new StringAtom("Farpoint.Excel");

		/// <summary>
		/// Clipboard-option value names alternate with two qualified ClipboardOptions values, and
		/// the qualified type name comes last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new StringAtom("ClipboardOptionsPasteRowHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m728 = new StringAtom("ClipboardOptionsPasteColumnHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1723 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m718 = new StringAtom("ClipboardOptionsCopyRowHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m708 = new StringAtom("ClipboardOptionsCopyColumnHeaders");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions");

		/// <summary>
		/// Qualified ButtonDrawModes values and one bare ButtonDrawModeAlwaysCombo name are
		/// followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m682 = new StringAtom("ButtonDrawModeAlwaysCombo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1665 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes");

		/// <summary>
		/// Qualified SortIndicator values and one dotted ColUserSortIndicatorConstants.Disabled
		/// name are followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m660 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new StringAtom("ColUserSortIndicatorConstants.Disabled");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1643 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1637 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator");

		/// <summary>
		/// Five qualified TextTipPolicy values come before the qualified type name. Two marker
		/// words sit between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1627 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m622 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed");

		/// <summary>
		/// _VbControlExtender_Intrinsic keeps its leading underscore. INHERITANCE after it is an
		/// all-capitals word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new StringAtom("_VbControlExtender_Intrinsic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m604 = new StringAtom("INHERITANCE");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m602 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy");

		/// <summary>
		/// There are two TypeCheckType value names, followed by TypeCheckTypeConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1597 = new StringAtom("TypeCheckTypeThreeState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m592 = new StringAtom("TypeCheckTypeNormal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1587 = new StringAtom("TypeCheckTypeConstants");

		/// <summary>
		/// There are nine Position value names, followed by PositionConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new StringAtom("PositionUpperRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new StringAtom("PositionUpperLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m572 = new StringAtom("PositionUpperCenter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567 = new StringAtom("PositionCenterRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m562 = new StringAtom("PositionCenterLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557 = new StringAtom("PositionCenter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m552 = new StringAtom("PositionBottomRight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new StringAtom("PositionBottomLeft");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m542 = new StringAtom("PositionBottomCenter");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new StringAtom("PositionConstants");

		/// <summary>
		/// There are four TypeEditCharSet value names, followed by TypeEditCharSetConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m532 = new StringAtom("TypeEditCharSetNumeric");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new StringAtom("TypeEditCharSetASCII");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new StringAtom("TypeEditCharSetAlphaNumeric");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new StringAtom("TypeEditCharSetAlpha");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new StringAtom("TypeEditCharSetConstants");

		/// <summary>
		/// There are four TypeDateFormat value names, followed by TypeDateFormatConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new StringAtom("TypeDateFormatYYMMDD");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new StringAtom("TypeDateFormatMMDDYY");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new StringAtom("TypeDateFormatDDMONYY");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new StringAtom("TypeDateFormatDDMMYY");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new StringAtom("TypeDateFormatConstants");

		/// <summary>
		/// There are three qualified HeaderAutoText values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m482 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m466 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText");

		/// <summary>
		/// There are ten CursorType value names, followed by CursorTypeConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new StringAtom("CursorTypeRowResize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m456 = new StringAtom("CursorTypeRowHeader");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new StringAtom("CursorTypeLockedCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new StringAtom("CursorTypeGrayArea");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new StringAtom("CursorTypeDragDropArea");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new StringAtom("CursorTypeDragDrop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new StringAtom("CursorTypeDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new StringAtom("CursorTypeColResize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new StringAtom("CursorTypeColHeader");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new StringAtom("CursorTypeButton");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new StringAtom("CursorTypeConstants");

		/// <summary>
		/// There are five CursorStyle value names, followed by CursorStyleConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new StringAtom("CursorStyleUserDefined");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new StringAtom("CursorStyleDefRowResize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new StringAtom("CursorStyleDefColResize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = new StringAtom("CursorStyleDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new StringAtom("CursorStyleArrow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new StringAtom("CursorStyleConstants");

		/// <summary>
		/// There are twelve CellBorderStyle value names, followed by CellBorderStyleConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new StringAtom("CellBorderStyleSolid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new StringAtom("CellBorderStyleFineSolid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new StringAtom("CellBorderStyleFineDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new StringAtom("CellBorderStyleFineDashDotDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new StringAtom("CellBorderStyleFineDashDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1351 = new StringAtom("CellBorderStyleFineDash");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m346 = new StringAtom("CellBorderStyleDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1341 = new StringAtom("CellBorderStyleDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new StringAtom("CellBorderStyleDashDotDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1331 = new StringAtom("CellBorderStyleDashDot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m326 = new StringAtom("CellBorderStyleDash");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new StringAtom("CellBorderStyleBlank");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new StringAtom("CellBorderStyleConstants");

		/// <summary>
		/// SortByRow and SortByCol are followed by SortByConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new StringAtom("SortByRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new StringAtom("SortByCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new StringAtom("SortByConstants");

		/// <summary>
		/// There are four BackColorStyle value names, followed by BackColorStyleConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new StringAtom("BackColorStyleUnderGrid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1291 = new StringAtom("BackColorStyleOverVertGridOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new StringAtom("BackColorStyleOverHorzGridOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new StringAtom("BackColorStyleOverGrid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new StringAtom("BackColorStyleConstants");

		/// <summary>
		/// There are three qualified CellHorizontalAlignment values, followed by the qualified type
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1271 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m266 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1261 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment");

		/// <summary>
		/// There are twenty-nine Action value names, followed by FPActionConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new StringAtom("ActionVModeRefresh");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new StringAtom("ActionSwapRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new StringAtom("ActionSort");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new StringAtom("ActionSmartPrint");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new StringAtom("ActionSetCellBorder");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225 = new StringAtom("ActionSelModeClear");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new StringAtom("ActionSelectBlock");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215 = new StringAtom("ActionReset");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210 = new StringAtom("ActionReCalc");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new StringAtom("ActionPrint");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new StringAtom("ActionModeRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new StringAtom("ActionInsertRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new StringAtom("ActionInsertCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new StringAtom("ActionGotoCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180 = new StringAtom("ActionGetMultiSelection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new StringAtom("ActionDSave");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new StringAtom("ActionDeselectBlock");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165 = new StringAtom("ActionDeleteRow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new StringAtom("ActionDeleteCol");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new StringAtom("ActionCopyRange");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new StringAtom("ActionComboRemove");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new StringAtom("ActionComboClear");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m140 = new StringAtom("ActionClipboardPaste");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1135 = new StringAtom("ActionClipboardCut");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m130 = new StringAtom("ActionClipboardCopy");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new StringAtom("ActionClearText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new StringAtom("ActionClear");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new StringAtom("ActionAddMultiSelBlock");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new StringAtom("ActionActiveCell");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new StringAtom("FPActionConstants");

		/// <summary>
		/// There are six qualified OperationMode values, followed by the qualified type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new StringAtom("FarPoint.Win.Spread.OperationMode.Normal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new StringAtom("FarPoint.Win.Spread.OperationMode");

		/// <summary>
		/// There are three SortKeyOrder value names and the marker word TYPEMAPS, followed by
		/// SortKeyOrderConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new StringAtom("SortKeyOrderNone");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new StringAtom("SortKeyOrderDescending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new StringAtom("SortKeyOrderAscending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new StringAtom("TYPEMAPS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new StringAtom("SortKeyOrderConstants");

		/// <summary>
		/// ACTIVEXTOINTRINSIC is another all-capitals marker word. It stands alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// m6 wraps an empty literal and is the last initialiser in this part of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new StringAtom("");
	}
}
