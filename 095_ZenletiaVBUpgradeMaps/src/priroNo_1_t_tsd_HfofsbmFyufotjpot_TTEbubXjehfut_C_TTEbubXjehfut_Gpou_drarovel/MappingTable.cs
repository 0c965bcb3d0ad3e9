/*
 * Holds, as public static fields of MappingTable, a fixed set of s-expression atoms and a large
 * bank of compound slots for the VB upgrade maps in this namespace. The string, integer, character
 * and symbol atoms are built by field initializers that run once per application domain, top to
 * bottom in the order written, so each field is one shared instance that every reader sees. The
 * 324 numbered Compound fields and the three ...Args fields start out null and get no value
 * anywhere in this class, so they read as null until other code assigns them. Nothing in the class
 * reads its own fields back; it only supplies values for other code to use.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	/// <summary>
	/// Serializing a MappingTable instance writes only instance fields, and the class declares
	/// none, so a serialized instance carries none of the atoms or compounds. Being static, they
	/// are rebuilt by the field initializers in each process that loads the type, not restored from
	/// a stream.
	/// </summary>
	[Serializable]
	public class MappingTable {
		/// <summary>
		/// Compound1 through Compound324 are 324 slots declared null; the explicit null is the same
		/// value a static reference field gets by default. Their declared type is the compound
		/// s-expression class, so a bare atom cannot be stored in one without a type error. Any
		/// code that reads a slot before something assigns it gets null and must be ready for that.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1 = null;
		/// <summary>
		/// The slots are numbered one apart with no gaps or repeats, so a slot's number is also its
		/// position in the block: Compound10 is the tenth slot declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound81 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound83 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound84 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound85 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound87 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound89 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound91 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound92 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound93 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound94 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound95 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound97 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound98 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound99 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound188 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound194 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound198 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound203 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound204 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound208 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound209 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound210 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound212 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound213 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound214 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound218 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound222 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound233 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound235 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound240 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound242 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound245 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound247 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound252 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound254 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound256 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound258 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound262 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound263 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound264 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound268 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound269 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound272 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound273 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound274 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound275 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound277 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound278 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound280 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound282 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound283 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound284 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound285 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound288 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound290 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound293 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound294 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound295 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound297 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound299 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound303 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound304 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound307 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound308 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound313 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound314 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound315 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound318 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound320 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound323 = null;
		/// <summary>
		/// Compound324 closes the numbered block; the total of 324 follows from numbering that
		/// starts at Compound1 and rises by one per field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound324 = null;
		/// <summary>
		/// From here on each field is built by its own initializer. With no static constructor in
		/// the class, the runtime may run these initializers at any time before a static field is
		/// first read, not necessarily at first use of the class; whenever they run, they run once
		/// and in written order, so an initializer lower down could read a field above it but would
		/// see null for one below it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Bold");
		/// <summary>
		/// Holds a fully qualified type name, while FontDataAtom further down holds only the bare
		/// word FontData; they are separate atoms with different text, so code wanting the type
		/// name or the member name must pick the field explicitly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.FontData");
		/// <summary>
		/// AppearanceAtom's text, Appearance, is a prefix of this atom's text, so a test by prefix
		/// on Appearance would also match Appearances; only a whole-string comparison tells the two
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Appearances");
		/// <summary>
		/// Strikeout, Italic and Underline are stored here as bare style words; the same three
		/// words appear again as full System.Drawing.FontStyle member paths in the FontStyle atoms
		/// below, giving two distinct atoms per style.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Strikeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Italic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Underline");
		/// <summary>
		/// Stored as text, not as an IntegerAtom, so it names a member rather than carrying a
		/// number.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeInPointsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SizeInPoints");
		/// <summary>
		/// Each of these three texts ends with the same word as its bare counterpart above, so the
		/// bare words Strikeout, Italic and Underline are suffixes of these longer paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleStrikeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Drawing.FontStyle.Strikeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleItalicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Drawing.FontStyle.Italic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleUnderlineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Drawing.FontStyle.Underline");
		/// <summary>
		/// FontAtom's text, Font, is a prefix of this text, and this text is in turn a suffix of
		/// HasFontData and of both DisplayLayout FontData paths, so FontData occurs inside four of
		/// this class's atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FontData");
		/// <summary>
		/// The text is the word Image followed by one space, six characters in all, so it differs
		/// from ImageAtom's five-character text under a plain string comparison even though the
		/// visible letters match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageWithSpaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Image ");
		/// <summary>
		/// A prefix of ImageWithSpaceAtom's text; the two are kept as separate atoms, so callers
		/// must choose between them by field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Image");
		/// <summary>
		/// Picture is a prefix of PictureRight, PictureLeft and PictureBottom declared below, so a
		/// prefix test on this text would match all four atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Picture");
		/// <summary>
		/// HasFontAtom's text, HasFont, is a prefix of this one, so the two differ only by the
		/// trailing Data.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasFontDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HasFontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasFontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HasFont");
		/// <summary>
		/// One of eleven atoms in this class whose text begins with an underscore; the others
		/// include _valueListItem, _ExtentX, _ExtentY, _Version, _UltraDataColumn,
		/// _UltraGridColumn, _UltraGridBand, _appearanceItem, _StockProps and
		/// _VbControlExtender_Intrinsic.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_Appearance");
		/// <summary>
		/// StyleAtom's text, Style, is a prefix of StyleSets, so a prefix test on Style would catch
		/// this atom as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleSetsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"StyleSets");
		/// <summary>
		/// Single undotted identifier, stored as written; it is not a prefix or suffix of any other
		/// atom in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColOffsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ColOffset");
		/// <summary>
		/// The text, picture, button and button-to-column atoms below come in groups of three that
		/// always run in the order Right, Left, Bottom; declaration order affects only which
		/// initializer runs first, not any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextBottom");
		/// <summary>
		/// Same Right, Left, Bottom order as the text group above; TextRight and PictureRight end
		/// with the same word, so a suffix test on Right alone would match both groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PictureRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PictureLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PictureBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MnemonicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Mnemonic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Column");
		/// <summary>
		/// ButtonToColRight does not begin with ButtonRight, so a prefix test on ButtonRight will
		/// not reach this group; both groups do share the leading word Button.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonToColRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonToColLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonToColBottom");
		/// <summary>
		/// Second button group in the same Right, Left, Bottom order; each text here is a plain
		/// concatenation of Button and the position word, 11, 10 and 12 characters long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonBitmapIDAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonBitmapID");
		/// <summary>
		/// Holds a full System.Windows.Forms.CheckState member path, while CheckStateAtom just
		/// below holds the bare property name; the bare text occurs inside the long one, but not as
		/// its prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.CheckState.Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CheckState");
		/// <summary>
		/// DisplayText and DataValue are kept as separate property-name atoms; DataValue ends with
		/// Value, the text of ValueAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataValue");
		/// <summary>
		/// Buttons is an undotted plural and is not a prefix of ButtonRight or the other position
		/// names, while NumberOfButtons ends with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Buttons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfButtonsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"NumberOfButtons");
		/// <summary>
		/// AddAtom's text, Add, is a prefix of AddRange, AddItem and AddNew, so a prefix test on
		/// Add matches four atoms in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddRange");
		/// <summary>
		/// Holds a dotted, fully qualified type name; the next atom holds an underscore-prefixed,
		/// lower-camel identifier, so the two texts never compare equal even though both mention
		/// ValueListItem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.ValueListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemVariableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_valueListItem");
		/// <summary>
		/// ItemAtom's text, Item, is a prefix of Items; they are separate atoms and differ by a
		/// single trailing s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Enabled");
		/// <summary>
		/// CheckedIndex and TabIndex both end with Index, the text of IndexAtom, as does the dotted
		/// ActiveRow.Index path further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CheckedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TabIndex");
		/// <summary>
		/// _ExtentY is declared before _ExtentX; since static initializers run in written order,
		/// that order decides only which atom is built first, not any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_ExtentY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_ExtentX");
		/// <summary>
		/// Third underscore-prefixed name in this run, alongside _ExtentY and _ExtentX just above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_Version");
		/// <summary>
		/// Fully qualified type name in dotted form; it is not a prefix of any other atom in the
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraOptionSetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinEditors.UltraOptionSet");
		/// <summary>
		/// All lower case, unlike the mixed-case member names around it, and a different string
		/// from NoMapAtom's text; neither is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Bookmark");
		/// <summary>
		/// Index is a suffix of CheckedIndex, TabIndex and ActiveRow.Index, so a suffix test on
		/// this text would match all three as well as itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Index");
		/// <summary>
		/// Lower case like MappedAtom's text; the two are independent atoms with no shared prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"nomap");
		/// <summary>
		/// The type path here is a prefix of all five ColumnStyle member atoms declared below, from
		/// Button through Edit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle");
		/// <summary>
		/// Value, ValueList and ValueListItems all begin with Value, so a prefix test on
		/// ValueAtom's text would match this atom too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ValueListItems");
		/// <summary>
		/// Begins with Add, the text of AddAtom, like AddRange and AddNew.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddItem");
		/// <summary>
		/// The text includes a tilde between VB and TwipsToPixelsX and is 17 characters long: two
		/// letters, the tilde, then 14 letters; it is the only atom here with a tilde.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB~TwipsToPixelsX");
		/// <summary>
		/// Width is a suffix of DropDownWidth, so the two would both match a suffix test on Width.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Tag");
		/// <summary>
		/// All five member texts here begin with the ColumnStyleTypeAtom path followed by a dot and
		/// the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleButtonAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleDropDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleCheckBoxAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
		/// <summary>
		/// ColumnStyleEditAtom's text is a prefix of this one, since EditButton starts with Edit;
		/// only a whole-string comparison separates the Edit and EditButton atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditButtonAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
		/// <summary>
		/// Shortest of the five ColumnStyle member paths and a prefix of the EditButton path just
		/// above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
		/// <summary>
		/// Style is a prefix of StyleSets and occurs inside DropDownStyle and the ColumnStyle and
		/// ButtonDisplayStyle paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownHwnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DropDownHwn");
		/// <summary>
		/// One atom holding a dotted path; splitting its text at the dot would give DisplayLayout
		/// and Appearances, both of which also exist here as separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearancesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Appearances");
		/// <summary>
		/// Two ButtonDisplayStyle member paths, OnCellActivate and Always; the bare property name
		/// follows as its own atom and is contained in both paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleOnCellActivateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleAlwaysAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonDisplayStyle");
		/// <summary>
		/// CellValue ends with Value, as DataValue does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CellValue");
		/// <summary>
		/// Text is a prefix of TextRight, TextLeft, TextBottom and TextHAlign, so a prefix test on
		/// this atom's text matches five atoms in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Hidden");
		/// <summary>
		/// Full member path for the masked-edit MaskMode IncludeBoth value; the bare
		/// MaskDisplayMode property name follows as a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskModeIncludeBothAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskDisplayModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MaskDisplayMode");
		/// <summary>
		/// MaskAtom's text, Mask, is a prefix of both MaskInput and MaskDisplayMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskInputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MaskInput");
		/// <summary>
		/// All lower case, while GetTypeAtom just below is mixed case; they are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GetType");
		/// <summary>
		/// Underscore-prefixed name like _UltraGridColumn and _UltraGridBand further down; none of
		/// the three is a prefix of another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataColumnInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_UltraDataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataType");
		/// <summary>
		/// The text has a capital B in ScrollBar, while ScrollbarsAtom and the Scrollbars type
		/// paths use a lower-case b, so the texts differ in case at that letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VertScrollBarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VertScrollBar");
		/// <summary>
		/// Three member paths for the grid Activation values ActivateOnly, NoEdit and AllowEdit,
		/// all sharing the same dotted prefix up to Activation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationActivateOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationNoEditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Activation.NoEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationAllowEditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
		/// <summary>
		/// CellActivation is the bare property name; it occurs inside none of the three Activation
		/// paths above, whose text has Activation without the Cell prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellActivationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CellActivation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Locked");
		/// <summary>
		/// Three full System.Windows.Forms.CharacterCasing member paths, Lower, Upper and Normal;
		/// the bare CharacterCasing text comes next and occurs inside each of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.CharacterCasing.Lower");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingUpperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.CharacterCasing.Upper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingNormalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.CharacterCasing.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CharacterCasing");
		/// <summary>
		/// Case, MaxLength and FieldLen are kept as three separate undotted property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FieldLen");
		/// <summary>
		/// Caption is a prefix of CaptionAlignment declared a few fields down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Caption");
		/// <summary>
		/// HeadForeColor and HeadBackColor begin with Head but not Header, so a prefix test on
		/// HeaderAtom's text does not match them; HeadStyleSet further down shares the same Head
		/// start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HeadForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HeadBackColor");
		/// <summary>
		/// A dotted path ending with TextHAlign, which is also the text of TextHAlignAtom; Header,
		/// the text of HeaderAtom, is its prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderAppearanceTextHAlignAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Header.Appearance.TextHAlign");
		/// <summary>
		/// The HAlign Default path sits apart from the Right, Left and Center paths and the HAlign
		/// type atom further down, so the HAlign family is split across two places in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.HAlign.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Header");
		/// <summary>
		/// CaptionAlignment ends with Alignment, the text of AlignmentAtom just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CaptionAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextHAlignAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextHAlign");
		/// <summary>
		/// CellAppearance ends with Appearance, the text of AppearanceAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAppearanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CellAppearance");
		/// <summary>
		/// Alignment is a suffix of CaptionAlignment and of ssColCapAlignUseColumnAlignment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Alignment");
		/// <summary>
		/// Underscore-prefixed and undotted, unlike the dotted UltraGridColumn type path two fields
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_UltraGridColumn");
		/// <summary>
		/// A prefix of ItemsAtom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Item");
		/// <summary>
		/// Fully qualified column type path; ColumnsCollectionTypeAtom further down is a different
		/// path and neither is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraGridColumn");
		/// <summary>
		/// These five short paths start at UltraWinGrid rather than at the full namespace, and each
		/// is a suffix of the matching long Scrollbars path declared further down; a suffix test on
		/// a short text would therefore match its long form as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsAutomaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UltraWinGrid.Scrollbars.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsBothAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UltraWinGrid.Scrollbars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsVerticalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UltraWinGrid.Scrollbars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsHorizontalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UltraWinGrid.Scrollbars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UltraWinGrid.Scrollbars.None");
		/// <summary>
		/// The Scrollbars type path is a prefix of the four long member paths, Automatic, Both,
		/// Vertical and None, declared further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars");
		/// <summary>
		/// UIElementBorderStyle type path is a prefix of both the Solid and None member paths just
		/// above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleSolidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UIElementBorderStyle.Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UIElementBorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UIElementBorderStyle");
		/// <summary>
		/// NextControl and NextCell paths share the TabNavigation type path as their prefix and
		/// differ only after Next.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextControlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextCellAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.TabNavigation");
		/// <summary>
		/// A single undotted identifier, unlike the dotted HAlign member paths that follow; it ends
		/// with Alignment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// Right, Left and Center paths, then the HAlign type path, which is a prefix of these
		/// three and of the Default path declared earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.HAlign.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.HAlign.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.HAlign.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.HAlign");
		/// <summary>
		/// Four navigation method names, MovePrevious, MoveNext, MoveLast and MoveFirst, sharing
		/// the prefix Move and no other atom text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MoveFirst");
		/// <summary>
		/// Cells and Columns both begin with C but share no longer prefix; Cells is not related to
		/// the UltraGridCell type path beyond the word Cell.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Cells");
		/// <summary>
		/// Begins with Add like AddRange and AddItem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddNew");
		/// <summary>
		/// Full row type path, followed by tmpRow, a mixed-case local-style name; the two texts
		/// share only the word Row.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridRowTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraGridRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"tmpRow");
		/// <summary>
		/// Visible is a suffix of ColHeadersVisible, and Name is a suffix of the parenthesized
		/// )Name text further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Name");
		/// <summary>
		/// A dotted member chain stored as one atom without parentheses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Font");
		/// <summary>
		/// ForeColor and BackColor paths under DisplayLayout.Appearance; each ends with the text of
		/// ForeColorAtom or BackColorAtom respectively.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Appearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Appearance.BackColor");
		/// <summary>
		/// Full type path for the grid drop-down; it is not a prefix of any other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDropDownTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraDropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExtractRowCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UseExtractRowCount");
		/// <summary>
		/// A dotted path ending with Rows, which is the text of RowsAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Selected.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Rebind");
		/// <summary>
		/// Four UltraComboAction member paths for PrevRow, NextRow, LastRow and FirstRow; the
		/// Dropdown and CloseDropdown members of the same enum are declared separately further
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionPrevRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionNextRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionLastRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionFirstRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
		/// <summary>
		/// MinDropDownItems and MaxDropDownItems differ only in their first three letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDropDownItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MinDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsItemInList");
		/// <summary>
		/// The longest of the DisplayLayout FontData paths, running through Override and
		/// HeaderAppearance; it and the shorter DisplayLayout.Appearance.FontData path both end
		/// with FontData.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderAppearanceFontDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.HeaderAppearance.FontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutFontDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Appearance.FontData");
		/// <summary>
		/// Single undotted property name, not a prefix or suffix of any other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FieldSeparator");
		/// <summary>
		/// Four row colour paths, ForeColor and BackColor each under RowAppearance and
		/// RowAlternateAppearance; every one begins with DisplayLayout.Override and ends with
		/// ForeColor or BackColor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.RowAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowAlternateForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.RowAlternateAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.RowAppearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowAlternateBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.RowAlternateAppearance.BackColor");
		/// <summary>
		/// Full member path for RefreshRow ReloadData; RefreshAtom's text, Refresh, is a prefix of
		/// the Refresh part but the full path begins with the namespace, so the bare word is not
		/// its prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshRowReloadDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Refresh");
		/// <summary>
		/// Underscore-prefixed band name, third of the _UltraGrid... texts after _UltraGridColumn.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridBandInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_UltraGridBand");
		/// <summary>
		/// Ends with Visible, the text of VisibleAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHeadersVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ColHeadersVisible");
		/// <summary>
		/// ForeColor is a suffix of HeadForeColor and of every ForeColor path under DisplayLayout,
		/// five atoms in all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForeColor");
		/// <summary>
		/// Appearance is a prefix of Appearances and a suffix of CellAppearance; the type path just
		/// below ends with it too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Appearance");
		/// <summary>
		/// The Appearance type path is a prefix of the AppearancesCollection type path declared
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.Appearance");
		/// <summary>
		/// Lower-camel, underscore-prefixed name, like _valueListItem; neither shares a prefix
		/// beyond the underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceItemVariableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_appearanceItem");
		/// <summary>
		/// BackColor is a suffix of HeadBackColor and of every BackColor path under DisplayLayout.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColor");
		/// <summary>
		/// False and True DefaultableBoolean member paths sharing one prefix; they differ only in
		/// the last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanFalseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.DefaultableBoolean.False");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanTrueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.DefaultableBoolean.True");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AllowNull");
		/// <summary>
		/// Long Scrollbars paths, of which the short UltraWinGrid-based paths above are suffixes;
		/// example: UltraWinGrid.Scrollbars.Automatic is the tail of this atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsAutomaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
		/// <summary>
		/// Integer atoms are built from long literals, so each holds a 64-bit value. Across the
		/// class there are six of them, declared in the order 4, 3, 2, 1, -1, 0, which together
		/// cover every whole number from -1 to 4.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FourAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsBothAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars.Both");
		/// <summary>
		/// Second integer atom; its place between two Scrollbars paths affects only initialization
		/// order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsVerticalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsHorizontalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.Scrollbars.None");
		/// <summary>
		/// Bare Scrollbars property name, a suffix of the Scrollbars type path; its lower-case b
		/// differs from VertScrollBar's capital B.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Scrollbars");
		/// <summary>
		/// ComboStyleDropDownAtom's text is a prefix of this one, since DropDownList starts with
		/// DropDown; only a whole-string comparison tells the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboStyleDropDownListAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboStyleDropDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DropDownStyle");
		/// <summary>
		/// Eleven characters: five letters, a hyphen, four letters and an exclamation mark; it is
		/// the only atom here containing a hyphen or an exclamation mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"match-case!");
		/// <summary>
		/// CloseDropdown and Dropdown are the remaining UltraComboAction members; Dropdown here is
		/// spelled with a lower-case d, unlike DropDown in the ComboStyle paths, so the texts
		/// differ in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionCloseDropdownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionDropdownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
		/// <summary>
		/// Single undotted method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PerformAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MisspelledDroppedDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DropppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExactRowCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UseExactRowCount");
		/// <summary>
		/// BevelColorFace, _StockProps and DoClick are three unrelated undotted names with no
		/// shared prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BevelColorFace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StockPropsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_StockProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoClickAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DoClick");
		/// <summary>
		/// DataField is a prefix of DataFieldToDisplay and appears after the parenthesis in
		/// )DataField.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataField");
		/// <summary>
		/// ListAutoValidate and ListAutoPosition share the prefix ListAuto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptIncludeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PromptInclude");
		/// <summary>
		/// Mask is a prefix of MaskInput and MaskDisplayMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Mask");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ListAutoPosition");
		/// <summary>
		/// GroupHeaders, Count, Columns and the Columns.Count path follow one another; Count is a
		/// suffix of Columns.Count, ColumnsCount and both ...RowCount texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GroupHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Count");
		/// <summary>
		/// Columns is a prefix of Columns.Count, ColumnsCount and Columns(, and Column is a prefix
		/// of Columns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Columns");
		/// <summary>
		/// Dotted, while ColumnsCountAtom further down holds the same words run together with no
		/// dot; the two never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountPathAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Columns.Count");
		/// <summary>
		/// Single undotted collection name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Bands");
		/// <summary>
		/// ActiveRow is a prefix of ActiveRow.Index, declared next.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ActiveRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ActiveRow.Index");
		/// <summary>
		/// Full DisplayLayout.Override path ending with AllowDelete; AllowAddNew below has the same
		/// path shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.AllowDelete");
		/// <summary>
		/// DefaultRowHeight, Override and DisplayLayout are undotted; Override and DisplayLayout
		/// also occur as segments inside the dotted DisplayLayout paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultRowHeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DefaultRowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout");
		/// <summary>
		/// SelectionStart and SelectionLength are the long forms; SelStart and SelLength further
		/// down are separate atoms, and neither short form is a prefix of its long form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelectionLength");
		/// <summary>
		/// Same DisplayLayout.Override path shape as AllowDelete above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayLayout.Override.AllowAddNew");
		/// <summary>
		/// Integer atom holding 2; see FourAtom for the full set of integer values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		/// <summary>
		/// Recordset and DataMode are single undotted property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataMode");
		/// <summary>
		/// DataFieldToDisplay begins with DataField; DisplayMember is unrelated to it as text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldToDisplayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataFieldToDisplay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFiledListAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataFiledList");
		/// <summary>
		/// The text is one closing parenthesis followed by Name, five characters in all; the
		/// parenthesis is ordinary text inside a string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@")Name");
		/// <summary>
		/// One closing parenthesis followed by DataField, ten characters in all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenDataFieldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@")DataField");
		/// <summary>
		/// Columns followed by one opening parenthesis, eight characters; Columns, the text of
		/// ColumnsAtom, is its prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsOpenParenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Columns(");
		/// <summary>
		/// Integer atom holding 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// Undotted counterpart of the dotted Columns.Count path above; both end with Count.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ColumnsCount");
		/// <summary>
		/// Value is a prefix of ValueMember.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ValueMember");
		/// <summary>
		/// The only negative integer atom here; the minus sign is part of the long literal, giving
		/// -1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// Integer atom holding 0, the last integer atom declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// Ends with Width, the text of WidthAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DropDownWidth");
		/// <summary>
		/// A CharacterAtom holds one char, not a string: here the single letter t.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterTAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		/// <summary>
		/// In C# the literal '\\' is one backslash character, so this atom holds a single char, not
		/// two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BackslashAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
		/// <summary>
		/// Mixed-case text starting with vb; unrelated as text to the character atoms above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTabAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vbTab");
		/// <summary>
		/// Split and Rows are single undotted names; Rows is a suffix of Selected.Rows.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Rows");
		/// <summary>
		/// Full data source type path; it ends with DataSource, the text of DataSourceAtom just
		/// below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataSourceTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinDataSource.UltraDataSource");
		/// <summary>
		/// DataSource is a suffix of the UltraDataSource type path and also occurs inside its
		/// UltraWinDataSource segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataSource");
		/// <summary>
		/// Mixed-case name with a capital C and T.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CType");
		/// <summary>
		/// One of four all upper-case atoms in the class, together with TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DEFAULTPROPERTIES");
		/// <summary>
		/// The UltraCombo type path is a prefix of every UltraComboAction and UltraComboStyle path
		/// in the class, so a prefix test on it matches eight other atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraCombo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Clear");
		/// <summary>
		/// Add is a prefix of AddRange, AddItem and AddNew.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Add");
		/// <summary>
		/// The Appearance type path declared earlier is a prefix of this AppearancesCollection type
		/// path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesCollectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.AppearancesCollection");
		/// <summary>
		/// Remove is a prefix of RemoveAll, so the two atoms differ only by the trailing All.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Remove");
		/// <summary>
		/// Begins with Head, like HeadForeColor and HeadBackColor, but not with Header.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadStyleSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HeadStyleSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Insert");
		/// <summary>
		/// The ValueList type path is a prefix of the ValueListItem type path, and the bare
		/// ValueList text is its suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.ValueList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ValueList");
		/// <summary>
		/// Columns collection type path; it contains Columns but does not begin with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCollectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.ColumnsCollection");
		/// <summary>
		/// Value is a prefix of ValueList, ValueListItems and ValueMember, and a suffix of
		/// CellValue and DataValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Value");
		/// <summary>
		/// Short forms of SelectionStart and SelectionLength; see those atoms above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelLength");
		/// <summary>
		/// Cell type path, not a prefix of any other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.UltraGridCell");
		/// <summary>
		/// Three AllowColSwapping member paths; the matching type path is declared further down,
		/// after TYPEMAPS and _VbControlExtender_Intrinsic, and is a prefix of all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingWithinGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingNotAllowedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		/// <summary>
		/// Upper-case, like DEFAULTPROPERTIES, INHERITANCE and ACTIVEXTOINTRINSIC.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
		/// <summary>
		/// Underscore-prefixed name that contains a second underscore before Intrinsic.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"INHERITANCE");
		/// <summary>
		/// Declared apart from its three member paths; written order only fixes when it is built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Infragistics.Win.UltraWinGrid.AllowColSwapping");
		/// <summary>
		/// Upper-case, the fourth such atom in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
		/// <summary>
		/// Sets nothing. With no static constructor in the class, creating an instance is not by
		/// itself guaranteed to run the static field initializers; they are guaranteed to run only
		/// before a static field is first read.
		/// </summary>
		public MappingTable() {
		}
		/// <summary>
		/// Declared after the constructor, but static initializers still run in written order
		/// across the whole class, so these last six fields are set after EmptyAtom. This slot
		/// starts null and nothing in the class assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FalseValueArgs = null;
		/// <summary>
		/// A regular rather than verbatim string literal; since the text has no backslash or quote,
		/// it is the same either way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FalseValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FalseValue");
		/// <summary>
		/// Starts null, like FalseValueArgs and TrueValueArgs; none of the three is assigned in
		/// this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItalicValueArgs = null;
		/// <summary>
		/// A SymbolAtom copied from WellKnownSymbols when this class's initializers run; reading it
		/// may first run that class's own initialization. A later change to the WellKnownSymbols
		/// field does not reach this one. Unlike FalseValue and TrueValue, which are StringAtoms,
		/// this field's type is SymbolAtom, so code expecting a string atom here would get a
		/// different type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItalicValue = Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ItalicValue;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueValueArgs = null;
		/// <summary>
		/// Same shape as FalseValue: a StringAtom from a regular literal whose text matches the
		/// field's name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueValue");
	}
}
