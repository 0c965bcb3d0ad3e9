using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Static table of syntax atoms used when rewriting old data-grid and drop-down controls into
	/// the grid control suite named in these strings. Every member is a public static field set by
	/// its initializer, so the table exists once per application domain and any code can read or
	/// replace any entry.
	/// </summary>
	[System.Serializable]
	public class UpgradeMappings
	{
		/// <summary>
		/// The compound slots start as null and are assigned outside this class. Code that reads
		/// one before it is filled gets null, so filling must happen before any lookup that depends
		/// on it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap001 = null;
		/// <summary>
		/// Each compound slot is its own field with a fixed three-digit suffix. Code elsewhere
		/// refers to the slots by these exact names, so renumbering or removing one breaks those
		/// references even when the field looks unused here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap188 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap194 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap198 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap203 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap204 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap208 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap209 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap210 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap212 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap213 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap214 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap218 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap222 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap233 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap235 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap240 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap242 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap245 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap247 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap249 = null;
		/// <summary>
		/// The last compound slot. Adding a rule beyond this point needs a new field, because the
		/// slots are separate fields and cannot grow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap250 = null;

		/// <summary>
		/// The atoms below are created once, when the class is first initialised. Every rule that
		/// uses a field shares the same instance, so nothing should change an atom's contents in
		/// place.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		/// <summary>
		/// Marker atom rather than a member name. It stands beside the real names, so code that
		/// matches on names must keep it separate from them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
		/// <summary>
		/// Fully qualified enum type names are stored whole, with their dots, as one atom.
		/// Splitting one into segments would no longer match this entry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueListItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		/// <summary>
		/// The tilde in this name is part of the atom text, so it must be kept exactly when the
		/// name is matched or written out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleDropDown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleCheckBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEdit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
		/// <summary>
		/// Matching uses the exact text stored here, so correcting how this name is spelled changes
		/// which source members match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownHwn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearances = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearances");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayOnCellActivate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayAlways = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDisplayStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskModeIncludeBoth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskDisplayModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskDisplayMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskInputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskInput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeofKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		/// <summary>
		/// Names with a leading underscore are a separate family from the fully qualified type
		/// names, such as the one on line 320. Both forms are listed because rules refer to the
		/// same column type in two ways.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraDataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VertScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VertScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationActivateOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationNoEdit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationAllowEdit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellActivationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellActivation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingLower = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingUpper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingNormal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharacterCasing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadBackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderAppearanceTextHAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header.Appearance.TextHAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextHAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextHAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellAppearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// Fully qualified form that pairs with the underscore name on line 318.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnTypeFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
		/// <summary>
		/// These scrollbar names have no namespace prefix. They are different atoms from the fully
		/// qualified entries on lines 382 to 388, and a rule that matches one form will not match
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraWinGridScrollbarsAutomatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraWinGridScrollbarsBoth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraWinGridScrollbarsVertical = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraWinGridScrollbarsHorizontal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraWinGridScrollbarsNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.None");
		/// <summary>
		/// Enum type name that goes with the member atoms just above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleSolid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextCell = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
		/// <summary>
		/// Legacy enum member name, kept as written so that old source text using it can be
		/// recognised.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignCenter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// A dotted member chain held as one atom. It matches only the whole chain, never its
		/// parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceBackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDropDownTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
		/// <summary>
		/// This name and the one on line 399 differ only in their spelling. Both are kept because
		/// each matches different source text exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExtractRowCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExtractRowCount");
		/// <summary>
		/// Dotted path held as a single atom, like the other DisplayLayout paths in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionPrevRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionNextRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionLastRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionFirstRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideHeaderAppearanceFontData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceFontData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.FontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowAppearanceForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowAlternateAppearanceForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowAppearanceBackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowAlternateAppearanceBackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshRowReloadData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridBandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridBand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHeadersVisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHeadersVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_appearanceItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanFalse = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.False");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanTrue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.True");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfragisticsScrollbarsAutomatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
		/// <summary>
		/// Integer atom paired with the fully qualified Automatic member on the line above. Any
		/// rule that reads the pair depends on both the value and its placement here, so they must
		/// be changed together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollbarsAutomaticValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfragisticsScrollbarsBoth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
		/// <summary>
		/// Integer atom paired with the Both member above, in the same way as line 383.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollbarsBothValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfragisticsScrollbarsVertical = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfragisticsScrollbarsHorizontal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfragisticsScrollbarsNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboStyleDropDownList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboStyleDropDown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
		/// <summary>
		/// The trailing exclamation mark is part of the atom text, so this reads as a rule marker
		/// rather than a member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionCloseDropdown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionDropdown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
		/// <summary>
		/// Spelled differently from the atom on line 397. Both are kept so that either spelling of
		/// the name in source text still matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropppedDownAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExactRowCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExactRowCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StockPropsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StockProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClick");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptIncludeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptInclude");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		/// <summary>
		/// The whole path as one atom, separate from Columns and Count on the lines around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideAllowDelete = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultRowHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultRowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideAllowAddNew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowAddNew");
		/// <summary>
		/// Shared integer atom. Rules that need this constant reuse this one instance instead of
		/// creating another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldToDisplayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldToDisplay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMember");
		/// <summary>
		/// Matching uses the exact text stored here, so changing its spelling changes which source
		/// text matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFiledListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFiledList");
		/// <summary>
		/// The leading closing parenthesis is part of the key. It matches text that comes straight
		/// after an indexed access, such as the one keyed by line 430.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClosingParenNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClosingParenDataFieldKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")DataField");
		/// <summary>
		/// The trailing opening parenthesis is part of the key. It pairs with the keys that start
		/// with a closing parenthesis on lines 428 and 429.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsOpenParenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueMember");
		/// <summary>
		/// Negative integer atom kept beside 0, 1 and 2 so that rules can share the same constant
		/// instances.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
		/// <summary>
		/// Character atom, a different atom kind from the single-letter strings. Together with the
		/// backslash on line 438 it spells a tab escape, which rules can relate to the vbTab name
		/// on line 439.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerTChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		/// <summary>
		/// The doubled backslash in the C# literal stores a single backslash character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BackslashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTabName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataSourceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		/// <summary>
		/// All-capitals keys such as this one and lines 464, 466 and 468 name sections of the map
		/// rather than members of a control. Their case must be kept exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadStyleSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingWithinGroup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingNotAllowed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Section key for the intrinsic extender type. The leading underscore and the exact case
		/// are part of the match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// An atom holding the empty string, shared by every rule that needs one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
