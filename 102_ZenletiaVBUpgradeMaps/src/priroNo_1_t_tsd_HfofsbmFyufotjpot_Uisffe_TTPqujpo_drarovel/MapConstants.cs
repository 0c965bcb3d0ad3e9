/*
 * Holds shared s-expression values for the Kablok runtime parser as public static fields, with no
 * methods or constructors. There are 241 Compound slots, CachedCompound01 through
 * CachedCompound241, which start null and get no value here. The rest are StringAtom or
 * IntegerAtom fields built once during type initialization from fixed text or integers. The text
 * mostly names Windows Forms and System.Drawing types, enum members, control properties, events
 * and methods, plus a few upper-case keywords. No field is readonly, so a value one caller stores
 * is what every later reader of that field sees, and a Compound slot must be assigned before
 * anything reads it as non-null.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_TTPqujpo_drarovel
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Every member below is a public static field, and the class declares no constructor, method
    /// or instance field. Callers therefore use it only through the type name, and there is one
    /// copy of each field per application domain rather than one per instance.
    /// </summary>
    [System.SerializableAttribute()]
    public class MapConstants
    {
        /// <summary>
        /// The Compound slots are plain mutable references that start null, and nothing in this
        /// class assigns them. Code that reads one before other code has stored a Compound into it
        /// gets null, so a reader must either check for null or rely on an assignment made earlier
        /// in the run. Storing into a slot replaces it for every reader at once, because the field
        /// is static and not readonly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound41 = null;
        
        /// <summary>
        /// Each slot is a separate named field, not an element of an array, so slots cannot be
        /// reached by index or in a loop. The number in the name is the only thing that tells them
        /// apart. Mistyping it, for example 42 as 24, still compiles and quietly uses a different
        /// slot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound42 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound43 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound44 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound45 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound46 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound47 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound48 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound49 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound50 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound51 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound52 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound53 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound54 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound55 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound56 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound57 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound58 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound59 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound60 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound61 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound62 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound63 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound64 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound65 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound66 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound67 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound68 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound69 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound70 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound71 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound72 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound73 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound74 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound75 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound76 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound77 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound78 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound79 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound80 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound81 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound82 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound83 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound84 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound85 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound86 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound87 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound88 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound89 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound90 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound91 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound92 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound93 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound94 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound95 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound96 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound97 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound98 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound99 = null;
        
        /// <summary>
        /// From 100 on, the names carry three digits with no padding, so the sequence reads
        /// CachedCompound99, CachedCompound100, CachedCompound101. Names for 41 to 99 have two
        /// digits, the same width as the zero-padded 01 to 40 group declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound100 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound101 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound102 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound103 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound104 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound105 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound106 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound107 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound108 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound109 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound110 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound111 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound112 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound113 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound114 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound115 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound116 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound117 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound118 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound119 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound120 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound121 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound122 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound123 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound124 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound125 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound126 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound127 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound128 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound129 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound130 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound131 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound132 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound133 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound134 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound135 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound136 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound137 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound138 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound139 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound140 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound141 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound142 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound143 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound144 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound145 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound146 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound147 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound148 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound149 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound150 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound151 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound152 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound153 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound154 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound155 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound156 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound157 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound158 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound159 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound160 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound161 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound162 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound163 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound164 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound165 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound166 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound167 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound168 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound169 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound170 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound171 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound172 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound173 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound174 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound175 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound176 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound177 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound178 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound179 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound180 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound181 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound182 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound183 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound184 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound185 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound186 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound187 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound188 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound189 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound190 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound191 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound192 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound193 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound194 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound195 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound196 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound197 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound198 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound199 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound200 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound201 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound202 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound203 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound204 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound205 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound206 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound207 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound208 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound209 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound210 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound211 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound212 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound213 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound214 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound215 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound216 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound217 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound218 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound219 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound220 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound221 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound222 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound223 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound224 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound225 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound226 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound227 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound228 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound229 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound230 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound231 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound232 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound233 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound234 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound235 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound236 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound237 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound238 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound239 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound240 = null;
        
        /// <summary>
        /// This is the highest number. The declarations that follow restart at 01 and run to 40, so
        /// the 41–241 group comes first in the source even though its numbers are higher.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound241 = null;
        
        /// <summary>
        /// Numbers 1 to 9 are written with a leading zero, so code that builds a field name from a
        /// number must pad it. For example, 5 becomes CachedCompound05, while 41 stays
        /// CachedCompound41 and 100 stays CachedCompound100. No field is spelled CachedCompound5.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
        
        /// <summary>
        /// Padding ends here, because 10 to 40 already have two digits. This group holds 40 names
        /// and the 41–241 group above holds 201, so the class declares 241 Compound slots, with
        /// each number from 1 to 241 used once.
        /// </summary>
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
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound36 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound37 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound38 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound39 = null;
        
        /// <summary>
        /// Last Compound slot. Declaration order among the slots has no effect, because each
        /// initializer is just null. The fields after this one, by contrast, construct new atom
        /// objects during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound40 = null;
        
        /// <summary>
        /// From here on, each field is initialized with a new atom when the type is initialized. C#
        /// runs these initializers no later than the first access to a static field of the class,
        /// in the textual order they appear. Each field then holds one shared atom instance, which
        /// every reader reuses until something reassigns the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyDown");
        
        /// <summary>
        /// KeyDown and Click match event names of System.Windows.Forms.Control. They are bare
        /// member names with no type prefix, unlike the fully qualified type names such as
        /// RadioButtonTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Click");
        
        /// <summary>
        /// The leading dot sets this apart from ImageName. Appending it to a name gives a dotted
        /// member path, for example "Command1" followed by ".Image" gives "Command1.Image", whereas
        /// ImageName holds just "Image". Swapping the two fields adds or drops that dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Image");
        
        /// <summary>
        /// Same word as ImageSuffixName without the dot, and distinct from ImageTypeName, which
        /// holds the full System.Drawing.Image type name. The three atoms are separate objects with
        /// different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        
        /// <summary>
        /// Type names in this class are namespace-qualified. Plain string equality against a short
        /// name such as "RadioButton" therefore does not match this atom's text; the namespace part
        /// must be present for the texts to be equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RadioButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RadioButton");
        
        /// <summary>
        /// The singular Cursor is the type. The cursor name atoms further down use the plural
        /// Cursors class, as in System.Windows.Forms.Cursors.Help. The two spellings differ by one
        /// letter, so they are easy to confuse when editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        
        /// <summary>
        /// This text and SSStandardStyleName differ only in letter case: "SSStandard" against
        /// "ssStandard". An ordinal or other case-sensitive comparison treats them as unequal, so
        /// which field is read matters wherever text is compared that way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSStandard");
        
        /// <summary>
        /// BorderStyle appears three ways in this class: this qualified type name, the qualified
        /// members FixedSingle, Fixed3D and None, and the bare word in BorderStyleName. Those three
        /// members are every value the System.Windows.Forms.BorderStyle enum defines.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        
        /// <summary>
        /// ImageLayout likewise has this qualified type name, qualified members Tile, Stretch and
        /// Center further down, and the property name BackgroundImageLayout. The member atoms share
        /// this exact text as their prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout");
        
        /// <summary>
        /// ContentAlignment lives in System.Drawing, not System.Windows.Forms, so its prefix
        /// differs from most other type names here. The nine member atoms further down share this
        /// exact prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        
        /// <summary>
        /// A three-part dotted name whose text is kept exactly as written. Unlike the CheckState
        /// atoms around it, it is not under the System.Windows.Forms or System.Drawing namespaces.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreedCheckValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.SSCheck.Value");
        
        /// <summary>
        /// Qualified CheckState type name. The bare word "CheckState" is held separately in
        /// CheckStateName, so the two atoms do not share text even though one ends with the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
        
        /// <summary>
        /// The next six fields alternate between a qualified CheckState member and a
        /// Threed.Constants_CheckBoxValue name. The pairs are Indeterminate with ssCBGrayed,
        /// Checked with ssCBChecked, and Unchecked with ssCBUnchecked. The class keeps no link
        /// between the two halves of a pair; any correspondence lives only in code that reads them,
        /// so renaming one side does not update the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateIndeterminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxGrayedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        
        /// <summary>
        /// Ends in the segment "Checked", the same text as CheckedName, but the whole string also
        /// includes the namespace and type. The two atoms are therefore not equal as text, and a
        /// test for "Checked" with ends-with would match both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateUncheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
        
        /// <summary>
        /// Last of the alternating pairs. The CheckStateName and CheckedName atoms that follow hold
        /// bare words rather than qualified names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxUncheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        
        /// <summary>
        /// This field and SSStandardStyleName use a lower-case ss prefix, against the upper-case SS
        /// in SSStandardName. Case is part of the text each atom carries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSWrappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssWrapped");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSStandardStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssStandard");
        
        /// <summary>
        /// CheckAlign is a property exposed by System.Windows.Forms.CheckBox and RadioButton, both
        /// named in this class. It is typed as System.Drawing.ContentAlignment, the enum whose nine
        /// members appear further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
        
        /// <summary>
        /// Refresh and ToString are method names written without parentheses or arguments. Refresh
        /// is a Control method, and ToString is defined on System.Object, so it exists on any type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        
        /// <summary>
        /// Tag and TagVariantName are distinct atoms. "Tag" is a prefix of "TagVariant", so a
        /// prefix or contains test for "Tag" also matches the longer name, while exact equality
        /// keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        
        /// <summary>
        /// RoundedCorners, PictureUseMask and PictureMaskColor are bare property names. The last
        /// two share the Picture prefix with PictureFramesName, so matching on the prefix "Picture"
        /// alone would catch all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundedCornersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RoundedCorners");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureUseMaskName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureUseMask");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMaskColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMaskColor");
        
        /// <summary>
        /// Unlike the Windows Forms type names, this one carries no namespace qualifier. Under
        /// exact text comparison it would not equal a qualified form of the same name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
        
        /// <summary>
        /// Starts with a dot, like ImageSuffixName. Its text ".Picture" is also the start of
        /// PictureBackgroundSuffix (".PictureBackground"). A contains test for this text therefore
        /// also matches a name such as "Frame1.PictureBackground", while an ends-with test does
        /// not, since that name ends in "Background".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Picture");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outline");
        
        /// <summary>
        /// The three Marquee names share a prefix and are declared together. A test for the prefix
        /// "Marquee" alone cannot tell them apart, while exact text equality can.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDirection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDelayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDelay");
        
        /// <summary>
        /// FloodShowPct, FloodPercent and FloodColor share the Flood prefix. After that prefix they
        /// diverge, so none of the three texts is a prefix of another and a starts-with test on any
        /// full name picks out only that one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodShowPctName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodShowPct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodPercentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodPercent");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodColor");
        
        /// <summary>
        /// Font, DataField and DragIcon are bare property names. Font also names a
        /// System.Windows.Forms.Control property, so the text alone does not say which object it
        /// belongs to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        
        /// <summary>
        /// CaptionStyle begins with the text of CaptionName, and CaptionPropertyName holds
        /// "_Caption" with a leading underscore. These three atoms are distinct, and only exact
        /// comparison separates "Caption" from "CaptionStyle".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        
        /// <summary>
        /// BorderWidth and BevelWidth end in the same word, and BevelWidth shares the Bevel prefix
        /// with BevelInner further down. Tests on a shared prefix or suffix do not tell these names
        /// apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
        
        /// <summary>
        /// Qualified members of System.Windows.Forms.BorderStyle. Together with the None atom
        /// below, they cover FixedSingle, Fixed3D and None, each carrying the full type prefix held
        /// in BorderStyleTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        
        /// <summary>
        /// Bare property name with the same text as the last segment of BorderStyleTypeName. It
        /// carries no namespace, so it is not equal to the type name atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelInnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelInner");
        
        /// <summary>
        /// BackStyle and BackColor share the Back prefix. BackColor is also a Windows Forms Control
        /// property, and like the other bare words here it has no type qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        
        /// <summary>
        /// TextAlign and Alignment are different words: "Alignment" is not a prefix of "TextAlign".
        /// Neither is equal to the ContentAlignment type name or to its qualified members below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        
        /// <summary>
        /// The nine ContentAlignment members are declared in columns, first Center, then Right,
        /// then Left, each running Bottom, Middle, Top. Together they are every member that
        /// System.Drawing.ContentAlignment defines, so any alignment value of that type has a
        /// matching atom here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        
        /// <summary>
        /// Middle row of the Right column. In each column the Middle name sits between the Bottom
        /// and Top names, so reading this block by position goes Bottom, Middle, Top three times.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        
        /// <summary>
        /// Five qualified DockStyle members follow, in the order Right, Left, Bottom, Top, None,
        /// and then the bare property name Dock. Unlike the alignment atoms, they use the
        /// System.Windows.Forms namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        
        /// <summary>
        /// Dock is the Control property whose type is DockStyle, the enum whose members are listed
        /// just above. This atom holds only the bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        
        /// <summary>
        /// These three names begin with an underscore, as does CaptionPropertyName. The underscore
        /// is part of the text, so "_Version" and "Version" would not compare equal. ExtentY is
        /// declared before ExtentX.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        
        /// <summary>
        /// Despite the word Property in its field name, the text is "_Caption" with an underscore,
        /// while CaptionName holds "Caption". Choosing the wrong field changes the text by that one
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Caption");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        
        /// <summary>
        /// Qualified Panel type name, one of the control type names in this class along with
        /// RadioButtonTypeName, CheckBoxTypeName and GroupBoxTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        
        /// <summary>
        /// Field names switch here from a Name suffix to a Property suffix, but the content is the
        /// same kind: a bare, unqualified property name. Visible and TabIndex are both
        /// System.Windows.Forms.Control properties.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        
        /// <summary>
        /// Its text begins with "Picture" but not with the dotted ".Picture" of PictureSuffixName,
        /// so the two atoms match different prefix tests.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureFramesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureFrames");
        
        /// <summary>
        /// The qualified ImageLayout members Tile, Stretch and Center share the prefix held in
        /// ImageLayoutTypeName. In Windows Forms, ImageLayout is the type of the
        /// BackgroundImageLayout property named next.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutStretchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        
        /// <summary>
        /// "BackgroundImage" from BackgroundImageProperty is a prefix of this text, so a
        /// starts-with test for the shorter name also matches this one. Only exact equality tells
        /// BackgroundImage from BackgroundImageLayout.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageLayoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImageLayout");
        
        /// <summary>
        /// Qualified System.Drawing.Image type name, the type of the Control.BackgroundImage
        /// property. Its text differs from both the bare ImageName and the dotted ImageSuffixName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        
        /// <summary>
        /// Dot-prefixed like the other suffix atoms. Its first eight characters are the whole text
        /// of PictureSuffixName, ".Picture", so a starts-with or contains test on that shorter text
        /// matches here too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBackgroundSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PictureBackground");
        
        /// <summary>
        /// GetObject is a System.Resources.ResourceManager method, and CTypeFunction holds the
        /// Visual Basic conversion operator name CType. These texts keep their exact case,
        /// including the all-lower-case "resources" in ResourcesName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeFunction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        
        /// <summary>
        /// It contains a hyphen and ends with an exclamation mark, unlike any other text here. It
        /// therefore cannot be a C# identifier or a dotted type path, and it is kept exactly as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        
        /// <summary>
        /// Unlike the other cursor name atoms, this text has no System.Windows.Forms.Cursors
        /// prefix. It is a bare word with a lower-case cc prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
        
        /// <summary>
        /// The value sits apart from the contiguous codes 0 to 15 declared below, so a range check
        /// over 0 to 15 would not include it. Its field name pairs it with CustomCursorName above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CustomCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99);
        
        /// <summary>
        /// From here the codes count down by one from 15 to 0, with each field name pairing a code
        /// with a Cursors name atom. Through SizeAllCursorCode the code is declared just before its
        /// name. Nothing in the class links a code to its name; the pairing exists by field name
        /// only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HelpCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AppStartingCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WaitCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
        
        /// <summary>
        /// The Cursors member named here is WaitCursor, not Wait, so this text ends in "WaitCursor"
        /// while most other cursor texts end in a single word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeWECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNWSECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNWSECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNSCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNSCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNESWCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNESWCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeAllCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        
        /// <summary>
        /// SizeCursorCode (5) and IconCursorCode (4) are declared back to back, with no name atom
        /// next to either, unlike the codes on each side of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IconCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        
        /// <summary>
        /// The order flips here: the name atom now comes before its code. Reading the block by
        /// position gives name-then-code pairs for IBeam, Cross, Arrow and Default.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IBeamCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CrossCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        
        /// <summary>
        /// Zero ends the countdown. With the codes above, each integer from 0 to 15 has exactly one
        /// field, and 99 is the only code outside that range.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        
        /// <summary>
        /// Bare property name whose text matches the last segment of CursorTypeName. It is
        /// singular, as the type is, while the cursor member names sit under the plural Cursors.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        
        /// <summary>
        /// A two-segment dotted path with no parentheses. Control.Handle is a System.IntPtr, and
        /// IntPtr.ToInt32 converts it to a 32-bit integer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Path = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        
        /// <summary>
        /// ForeColor, Enabled, Parent and Text are System.Windows.Forms.Control properties. Like
        /// the other Property fields, they hold bare, unqualified names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        
        /// <summary>
        /// GroupBox is one of the Windows Forms controls with a FlatStyle property, and the values
        /// of that property are the four atoms that follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        
        /// <summary>
        /// Flat, Popup, Standard and System are every member of System.Windows.Forms.FlatStyle. The
        /// type name itself is declared later, in FlatStyleTypeName, among the upper-case keyword
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStylePopupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        
        /// <summary>
        /// This text begins and ends with the word System. A search for "System" alone finds it in
        /// both places, and also in every qualified type name in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only all-upper-case texts in this
        /// class. A case-sensitive comparison will not match a mixed-case spelling such as
        /// "TypeMaps".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        
        /// <summary>
        /// Leading underscore and mixed case. The text is one token with no dots, so it is not a
        /// namespace-qualified name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        
        /// <summary>
        /// Qualified FlatStyle type name, declared apart from its four members above. Moving it
        /// changes no value, because each initializer builds its atom from its own fixed text
        /// alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        
        /// <summary>
        /// Third upper-case keyword, placed between ordinary names rather than grouped with
        /// TypeMapsKeyword and InheritanceKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
