/*
 * Keeps one shared set of S-expression values that other code reads by field name, for example
 * AdoUpgradeMaps.CursorTypeEnumAtom. The first 488 fields are Compound slots, Expression1 through
 * Expression488, and each starts as null. The other 371 fields are atoms built from literals when
 * the type initializes: 368 are StringAtom and three are IntegerAtom. Most texts are ADO member
 * and enum names, some with a leading dot, or full .NET names from System.Data, System.IO and
 * System.Text. The class has no methods, and every field is public, static and writable, so a
 * value assigned anywhere is what every later reader gets.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.AdoMappings
{
	/// <summary>
	/// The attribute allows instances to be serialized, but the class has no instance fields. A
	/// serialized instance therefore carries none of these expressions or atoms. After each load,
	/// the static values come from their initializers, not from a stream.
	/// </summary>
	[Serializable()]
	public class AdoUpgradeMaps
	{
		/// <summary>
		/// Expression1 through Expression488 each get an explicit null, and nothing in the class
		/// ever assigns them. Each one reads as null until some assignment is made, so code that
		/// reads a slot must handle null. The explicit null is the same default the runtime gives
		/// any static reference field, so removing it changes nothing at run time. The number in
		/// each name only marks its place in the list. Nothing here ties a slot number to any atom
		/// declared below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression81 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression83 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression84 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression85 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression87 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression89 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression91 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression92 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression93 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression94 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression95 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression97 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression98 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression99 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression188 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression194 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression198 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression203 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression204 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression208 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression209 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression210 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression212 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression213 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression214 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression218 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression222 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression233 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression235 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression240 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression242 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression245 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression247 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression252 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression254 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression256 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression258 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression262 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression263 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression264 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression268 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression269 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression272 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression273 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression274 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression275 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression277 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression278 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression280 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression282 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression283 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression284 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression285 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression288 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression290 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression293 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression294 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression295 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression297 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression299 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression303 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression304 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression307 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression308 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression313 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression314 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression315 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression318 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression320 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression323 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression324 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression328 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression329 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression330 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression334 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression335 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression336 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression338 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression340 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression343 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression344 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression345 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression348 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression349 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression350 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression351 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression353 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression354 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression355 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression356 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression358 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression359 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression360 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression361 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression367 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression369 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression370 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression371 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression372 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression373 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression374 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression375 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression376 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression377 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression378 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression379 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression380 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression381 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression382 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression383 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression384 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression385 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression388 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression389 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression390 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression393 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression394 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression396 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression397 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression399 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression400 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression401 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression402 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression403 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression404 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression405 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression406 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression409 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression410 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression411 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression413 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression414 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression415 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression416 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression417 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression419 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression420 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression421 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression422 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression423 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression424 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression425 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression426 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression427 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression428 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression431 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression432 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression433 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression434 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression435 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression438 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression439 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression441 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression443 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression444 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression445 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression448 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression450 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression452 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression454 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression455 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression456 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression457 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression459 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression460 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression461 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression462 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression464 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression465 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression466 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression467 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression469 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression470 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression471 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression472 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression473 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression474 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression475 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression476 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression477 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression478 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression479 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression480 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression481 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression482 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression483 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression484 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression485 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression486 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression487 = null;
		/// <summary>
		/// Expression488 is the last slot, and the numbering runs from 1 with no gaps. A lookup
		/// that builds the field name from a number finds a field for every value from 1 to 488 and
		/// none above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression488 = null;
		/// <summary>
		/// From here to the end of the class, each field gets a new atom from its initializer.
		/// Static initializers run once, in the order they are written, when the type initializes.
		/// The class has no static constructor, so the runtime may run them at any point before the
		/// first static field is read. A reader therefore never finds one of these atoms still null
		/// unless something has reassigned it. If any constructor call here throws, type
		/// initialization fails, and every later access to any field of the class throws
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number");
		/// <summary>
		/// The text is SQLState, with an upper-case SQL, even though the field name uses SqlState.
		/// Readers only ever get the text inside the atom, so searches and matches must use that
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message");
		/// <summary>
		/// This is only the full name of the SqlError type, stored as text. Holding it creates no
		/// reference to that type, and no assembly is loaded because of it. Each field gets its own
		/// object from its own new expression. Whether two atoms with equal text count as equal
		/// depends on the StringAtom class, not on anything here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlError");
		/// <summary>
		/// The seventeen atoms from FieldAttributeUpdatableAtom to FieldAttributeCacheDeferredAtom
		/// all share the prefix UpgradeHelpers.DB.FieldAttributeEnum. followed by a name that
		/// begins with adFld. The part after the last dot therefore matches the short form used
		/// elsewhere. For example, FieldAttributeIsNullableAtom ends in adFldIsNullable, which is
		/// exactly the text AdFldIsNullableAtom holds on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUpdatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnknownUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnknownUpdatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowVersion");
		/// <summary>
		/// The text ends in adFldRowID with an upper-case ID, while the field name is spelled
		/// RowId. The casing inside the string is what every reader receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeNegativeScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldNegativeScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayDeferAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayDefer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayBeNullAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayBeNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeLongAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldLong");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeKeyColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldKeyColumn");
		/// <summary>
		/// The text ends in adFldIsRowURL with URL in upper case, unlike the RowUrl in the field
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsRowUrlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsRowURL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsNullable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsDefaultStreamAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsDefaultStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsChapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeFixedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeCacheDeferredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldCacheDeferred");
		/// <summary>
		/// Holds the lower-case word mapped. Lower-case single words like this one and NoMapAtom's
		/// nomap sit apart from the upper-case words near the end, such as TYPEMAPS and
		/// INHERITANCE. The case is part of the value, so changing it changes what every reader
		/// gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// This is the short, unqualified form of the text that ends FieldAttributeIsNullableAtom.
		/// The two are separate objects, so assigning a new atom to one field leaves the other
		/// unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFldIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");
		/// <summary>
		/// The twelve atoms from AdUserDefinedAtom to AdArrayAtom hold bare names that start with
		/// ad, with no leading dot and no enum prefix. No enum-name atom is declared next to them,
		/// so no combined enum-and-member string for them exists in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUserDefinedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedSmallIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");
		/// <summary>
		/// The field name says BingInt, but the text is adUnsignedBigInt. Code that searches by
		/// value must use the text, and code that refers to the field must use the name exactly as
		/// declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBingIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPropVariantAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdIUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFileTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdEmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDispatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDBTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");
		/// <summary>
		/// The five adOpen atoms hold bare member names, and CursorTypeEnumAtom holds the enum name
		/// as a separate atom. No single string such as CursorTypeEnum.adOpenStatic is held here,
		/// so any qualified form has to be put together from both atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenStaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenKeysetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenForwardOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenDynamicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
		/// <summary>
		/// The text is .NextRecordset, with a leading dot and a lower-case s. NextRecordSetAtom
		/// further down holds NextRecordSet, with no dot and an upper-case S. The two differ in the
		/// dot and in one letter's case, so they cannot stand in for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotNextRecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
		/// <summary>
		/// The leading dot makes this a different string from SaveAtom's Save. Both forms exist
		/// side by side, so each caller picks one by choosing the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
		/// <summary>
		/// The full ADOR.PersistFormatEnum.adPersistXML text has a counterpart,
		/// AdodbPersistXmlAtom, that differs only in its first segment, ADOR versus ADODB. The rest
		/// of the two strings is identical.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// The text is .State, with a leading dot, alongside the undotted StateAtom declared
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
		/// <summary>
		/// The text getSource starts with a lower-case g, unlike the Pascal-case names around it.
		/// The case is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
		/// <summary>
		/// Holds only the root word ADOR, and AdodbAtom holds ADODB. The longer persist-format
		/// strings contain the same roots as part of their own text. Replacing a root atom
		/// therefore does not change the longer strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
		/// <summary>
		/// The three dotted adBookmark member names come first, then BookmarkEnumAtom holds the
		/// enum name alone. Unlike the undotted adOpen names above, these carry a leading dot. A
		/// new member added to a family should copy the form its neighbours use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
		/// <summary>
		/// The four EditMode atoms are dotted but have no ad prefix, for example .EditNone.
		/// EditModeEnumAtom holds the enum name. Their form differs from the adBookmark family just
		/// above, even though both are dotted.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditInProgressAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
		/// <summary>
		/// Four full System.Data.DataRowState member names are mixed here with two bare adRec
		/// names, and SystemDataDataRowStateAtom closes the group with the enum type name alone.
		/// Each initializer stands on its own, so their order has no effect on any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetachedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeletedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
		/// <summary>
		/// The two adRec names have no dot and no enum prefix, even though they sit among full
		/// DataRowState strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecConcurrencyViolationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecCantReleaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDataRowStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
		/// <summary>
		/// The five dotted member names .EOF, .MoveLast, .Add, .BOF and .MoveFirst each have an
		/// undotted counterpart elsewhere in the class, such as EofAtom and MoveLastAtom. The
		/// dotted and undotted atoms are distinct objects with distinct text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
		/// <summary>
		/// This block holds plain property names such as UserName, RecordSource, Password,
		/// FactoryName, Orientation, QueryType and QueryTimeout, with no prefix. PasswordAtom holds
		/// only the word Password, not a credential value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
		/// <summary>
		/// EOFActionEnum and EOFAction, like the BOF pair below, keep EOF and BOF in upper case in
		/// their text, even though the field names use Eof and Bof. The enum atom adds the suffix
		/// Enum to the property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
		/// <summary>
		/// MSAdodcLib and ADODataControlHelper are bare identifiers with no dot, set among the
		/// data-control property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
		/// <summary>
		/// The three adPos atoms hold dotted names such as .adPosEOF, again with EOF and BOF in
		/// upper case in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
		/// <summary>
		/// Fifteen dotted adRsn member names run from .adRsnMoveLast to .adRsnAddNew, and
		/// EventReasonEnumAtom then holds the enum name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnFirstChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnResynchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnRequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
		/// <summary>
		/// Five dotted adStatus member names are followed by EventStatusEnumAtom, which holds the
		/// enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusUnwantedEventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCantDenyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusErrorsOccurredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
		/// <summary>
		/// The text ends in .adStatusOK with an upper-case OK, while the field name is spelled Ok.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusOkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
		/// <summary>
		/// The eight adMode atoms hold bare names with no leading dot, unlike the dotted adStatus
		/// and adAffect families on either side.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
		/// <summary>
		/// Three dotted adAffect member names are followed by AffectEnumAtom, which holds the enum
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
		/// <summary>
		/// The three adUse atoms are dotted names such as .adUseClient.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseClientAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
		/// <summary>
		/// The five Lock atoms are dotted but drop the ad prefix, for example .LockReadOnly. Their
		/// form matches the EditMode family rather than the adBookmark one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockBatchOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockPessimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
		/// <summary>
		/// This block holds short member names such as WriteLine, Write, Type, SkipLine, SetEOS,
		/// SaveToFile, TempBuf, ReadLine, ReadToEnd, Read, NewLine, LoadFromFile, Flush and EOS.
		/// One integer atom is mixed in among them, and the order has no effect on any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
		/// <summary>
		/// The text adWriteLine sits next to the plain WriteLine. The two differ only by the ad
		/// prefix and are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
		/// <summary>
		/// BaseStream.Length is held as a single atom with a dot inside it, not as two atoms for
		/// BaseStream and Length.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
		/// <summary>
		/// Holds the number as a long, because of the L suffix. It is an integer atom, not the
		/// two-character text made of a minus sign and a digit, so matching it as a string would
		/// not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		/// <summary>
		/// BaseStream.Position, like BaseStream.Length, is one atom whose text holds a member path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
		/// <summary>
		/// The encodings come in pairs: a full System.Text.Encoding property path, then a short
		/// spelling such as UTF-7 or ASCII. The pairs cover UTF7, ASCII, UTF8 and Unicode. In the
		/// UTF pairs the short text has a hyphen, UTF-7 and UTF-8, that the property path does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAsciiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUnicodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
		/// <summary>
		/// Holds the bare word Encoding, set apart from the full System.Text.Encoding paths above
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
		/// <summary>
		/// The full type name System.IO.StreamWriter, stored as text only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
		/// <summary>
		/// This block holds parameter-related names: DeriveParameters, ParametersHelper, Parameters
		/// and Item, and the full name System.Data.Common.DbParameterCollection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// The bare adParamUnknown sits in front of four full System.Data.ParameterDirection member
		/// strings and the enum type name that closes them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Value, DbType, Size, Scale, ParameterName and Direction are plain member names.
		/// System.Data.IDbDataParameter sits among them as the one full type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		/// <summary>
		/// CreateParameter is a bare method name, and System.Data.Common.DbParameter is a full type
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// Five full System.Data.ConnectionState member strings, from Open to Closed, are followed
		/// by SystemDataConnectionStateAtom with the enum type name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six full System.Data.IsolationLevel member strings are followed by three bare adXact
		/// names. SystemDataIsolationLevelAtom closes the block with the type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// This block holds plain collection and field member names, Refresh, RemoveAt, Count and
		/// Add, followed by the FieldsMetadata names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		/// <summary>
		/// FieldsMetadata.Add is held as one atom, separate from both FieldsMetadataAtom and
		/// AddAtom, so changing either of those does not change it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
		/// <summary>
		/// Append, DataTypeEnum, FieldsHelper, UnderlyingValue and GetType are plain names with no
		/// dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		/// <summary>
		/// These texts start with the singular FieldMetadata, as in FieldMetadata.DataType,
		/// FieldMetadata.ColumnName and FieldMetadata.MaxLength. The atoms just above start with
		/// the plural FieldsMetadata. The two spellings are different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// GetChunk, DataFormat, AppendChunk, ActualSize and FieldHelper are plain names. They sit
		/// between the FieldMetadata paths and the DbType block.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		/// <summary>
		/// Nineteen full System.Data.DbType member strings, from Byte to Object, are followed by
		/// SystemDataDbTypeAtom with the enum type name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		/// <summary>
		/// This block holds connection and command member names with no prefix: Version, Rollback,
		/// Provider, OpenSchema, Mode, IsolationLevel and ExecuteNonQuery.
		/// System.Data.Common.DbCommand sits among them as a full type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		/// <summary>
		/// ResetCommandTimeOut is held bare, and DbConnectionHelperAtom holds the helper name
		/// alone. The SetCommandTimeOut and GetCommandTimeOut texts below are instead fully
		/// qualified with UpgradeHelpers.DB.DbConnectionHelper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		/// <summary>
		/// CreateCommand, CommandText, CommandTypeEnum, CommandType, SetCommandTransaction,
		/// TempCommand, Errors, ChangeDatabase, Database, ConnectionTimeout and Commit are all bare
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// These two atoms hold full dotted paths ending in SetCommandTimeOut and
		/// GetCommandTimeOut, both with an upper-case O in TimeOut.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// DeEnlist, BeginTransaction, Enlist and TransactionManager are bare names. DeEnlist and
		/// Enlist are separate atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// CreateConnection, GetFactory and AdoFactoryManager are bare names. AdoFactoryManager is
		/// written with a mixed-case Ado, unlike the upper-case ADO in ADODataControlHelper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		/// <summary>
		/// The text SPECIALCONSTRUCTOR is one upper-case word. It belongs with the other upper-case
		/// words near the end, not with the API names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		/// <summary>
		/// The full type name System.Data.Common.DbConnection, stored as text only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// Three bare adCmd names are mixed with three full System.Data.CommandType member strings.
		/// SystemDataCommandTypeAtom closes the block with the type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
		/// <summary>
		/// Nine handler-and-args pairs follow, each with the EventHandler name first and the
		/// matching EventArgs name next. The pairs cover Move, MoveComplete, RecordSetChange,
		/// RecordChange, FieldChange, their Complete forms, and EndOfRecordset.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
		/// <summary>
		/// The RecordSetChange names write RecordSet with an upper-case S, while
		/// EndOfRecordsetEventHandler and RecordsetAtom use a lower-case s. Each text keeps its own
		/// casing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
		/// <summary>
		/// StringParameterType is a bare name that stands apart from both the event names above and
		/// the method names below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
		/// <summary>
		/// This block holds bare recordset method names: Open, Requery, NextRecordSet, Update,
		/// UpdateBatch, CancelUpdate, CancelBatch, AddNew, the four Move names, Supports,
		/// StayInSync, Status, Seek and Save.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		/// <summary>
		/// The text is NextRecordSet with an upper-case S, which differs from the dotted
		/// .NextRecordset near the top of the atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		/// <summary>
		/// MoveLast and MoveFirst here are the undotted forms. Their dotted counterparts are
		/// DotMoveLastAtom and DotMoveFirstAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		/// <summary>
		/// Same tail as AdorPersistXmlAtom, but under the ADODB root.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// DOMDocument and IXMLDOMDocument are two separate bare names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
		/// <summary>
		/// This block holds bare recordset property names: Sort, Properties, State, Source,
		/// RecordCount, MaxRecords and MarshalOptions, followed by the LockType pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
		/// <summary>
		/// LockTypeEnum holds the enum name, and LockType holds the property name. The dotted Lock
		/// members declared earlier are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		/// <summary>
		/// This enum name carries an ADODB. prefix. The other enum-name atoms in the class, such as
		/// CursorTypeEnum and LockTypeEnum, are bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// Holds the number as a long. It is the second of the three integer atoms in the class,
		/// and like the others it is a number atom, not text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
		/// <summary>
		/// Holds zero as a long. It is the last of the three integer atoms in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		/// <summary>
		/// EOF here is undotted, while DotEofAtom holds .EOF.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		/// <summary>
		/// CursorLocationEnum and CursorLocation are separate atoms, the enum name and the property
		/// name. The dotted adUse members sit elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
		/// <summary>
		/// Resync, Delete, Close, CompareBookmarks, CacheSize, Recordset and Clone are bare method
		/// and property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		/// <summary>
		/// The text match-case! is hyphenated, lower-case and ends in an exclamation mark, so it is
		/// not a .NET or ADO identifier like the names around it. It has to be kept character for
		/// character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// The full type name System.Data.DataRow, stored as text only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
		/// <summary>
		/// Bookmark is the bare property name, separate from the BookmarkEnum atom and the dotted
		/// adBookmark members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		/// <summary>
		/// ConnectionString, ActiveConnection, Move, Cancel, ActiveCommand, AbsolutePosition and
		/// PositionEnum are bare names with no dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
		/// <summary>
		/// Holds the root word ADODB alone. The longer ADODB-prefixed strings, such as the
		/// persist-format and GetRowsOptionEnum texts, stay separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
		/// <summary>
		/// ADORecordSetHelper writes RecordSet with an upper-case S, matching the RecordSetChange
		/// event names rather than RecordsetAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		/// <summary>
		/// adFlatBevel and ad3DBevel are bare ad names. Like the adOpen and adMode families, they
		/// have no dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are single upper-case words, like
		/// SPECIALCONSTRUCTOR above. Their casing sets them apart from the API names in the rest of
		/// the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The text starts with an underscore, _VbControlExtender_Intrinsic, and has a second
		/// underscore inside. Both underscores are part of the value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// Holds the lower-case word nomap, the counterpart in form to MappedAtom's lower-case
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last initializer to run. Once it finishes, type initialization is complete
		/// and every atom field above holds its object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
