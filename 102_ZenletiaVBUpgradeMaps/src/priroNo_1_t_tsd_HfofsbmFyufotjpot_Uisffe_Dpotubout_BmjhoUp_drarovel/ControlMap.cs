/*
 * Holds a shared table of prebuilt s-expression values, kept as public static fields, for code
 * that maps controls and their properties to System.Windows.Forms and System.Drawing names. The
 * class runs no logic of its own. One block of Compound fields starts out null, and every other
 * field is a StringAtom or IntegerAtom built once from a literal when the type initializes. All
 * fields are static and none is readonly, so the whole process shares one set of values, and an
 * assignment to any field is seen by every later reader. No call order is required, except that a
 * Compound slot reads as null until something stores a value into it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_BmjhoUp_drarovel
{
    using System;

    /// <summary>
    /// The Serializable attribute covers instance state only, and static fields are never part of
    /// what a formatter writes. Every member here is static, so a serialized ControlMap carries no
    /// data at all. Deserializing one neither restores nor replaces any of the values in this
    /// table.
    /// </summary>
    [Serializable]
    public class ControlMap
    {
        /// <summary>
        /// The constructor is empty, and an instance is never needed to reach the table, because
        /// every field is static and is read through the type name. Constructing a ControlMap does
        /// not rerun the field initializers and does not reset any slot. The initializers run once,
        /// when the runtime initializes the type, not on each construction.
        /// </summary>
        public ControlMap()
        {
        }

        /// <summary>
        /// The 212 Compound slots, ControlMapping001 through ControlMapping212, all start as null.
        /// Their numbers are zero-padded to three digits, so the names sort in declaration order.
        /// Reading a slot before anything stores into it yields null, and calling a member on that
        /// value throws NullReferenceException. Because each slot is public, static and writable, a
        /// single assignment replaces the value for every reader in the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping001 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping011 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping034 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping039 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping048 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping050 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping068 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping083 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping088 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping099 = null;
        /// <summary>
        /// The slot names are plain identifiers, not entries in an array or list, so no loop or
        /// index reaches them. Each slot has to be named directly. A new slot would continue the
        /// same pattern after ControlMapping212, for example as ControlMapping213.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping136 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping156 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping199 = null;
        /// <summary>
        /// This is the last null-initialized Compound slot. Every field declared after it is built
        /// eagerly with new, so those fields are never null unless some code overwrites them after
        /// type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping203 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping207 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping208 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping211 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapping212 = null;
        /// <summary>
        /// The StringAtom fields start here. Each one wraps a fixed literal and is created once,
        /// during type initialization. The class has no static constructor, so the runtime may run
        /// these initializers at any point before the first static field access, and in declaration
        /// order. Names that refer to a type are fully qualified, as in
        /// "System.Windows.Forms.Cursor" here, so they can be written into generated text without a
        /// using directive.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// "SSStandard" differs from StandardStyleName's "ssStandard" only in letter case. A
        /// case-sensitive string comparison treats the two as different values, so merging them or
        /// changing either one's case changes which input each one matches.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSStandardStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSStandard");
        /// <summary>
        /// This is the fully qualified name of the Windows Forms BorderStyle enum.
        /// BorderStyleProperty further down holds the bare property name "BorderStyle". The three
        /// member names of the enum are held separately as BorderStyleNoneName,
        /// BorderStyleFixedSingleName and BorderStyleFixed3DName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// This is the fully qualified name of the ImageLayout enum type. Its member names appear
        /// later as full dotted paths, and BackgroundImageLayoutProperty holds the name of the
        /// property that has this enum as its type in Windows Forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout");
        /// <summary>
        /// This is the fully qualified name of System.Drawing.ContentAlignment. The nine member
        /// names declared further down cover every combination of Top, Middle and Bottom with Left,
        /// Center and Right, which is the whole enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// "Threed.SSCheck.Value" is a dotted path of three segments, not a bare property name like
        /// CheckStateProperty or CheckedProperty. Matching against it therefore needs the whole
        /// qualified text, not only the last segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSCheckValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.SSCheck.Value");
        /// <summary>
        /// CheckStateTypeName holds the enum type name. The three full member paths of CheckState
        /// follow, each one paired by field name with a "Threed.Constants_CheckBoxValue" name.
        /// Windows Forms CheckState has exactly the members Unchecked, Checked and Indeterminate,
        /// so the three CheckState strings below name all of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// Each CheckState member path is declared directly above the field whose name matches it.
        /// CheckStateIndeterminateName comes before CheckBoxGrayedValueName, and the same goes for
        /// Checked and Unchecked. The pairing exists only in the field names and their order; no
        /// code in this class links the two values of a pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateIndeterminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxGrayedValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        /// <summary>
        /// The full path ends in the member name "Checked". The bare property name "Checked" is a
        /// separate field, CheckedProperty. Swapping the two would put a full enum path where a
        /// property name is expected, or the reverse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCheckedValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        /// <summary>
        /// With this field the three CheckState paths are complete, read from top to bottom as
        /// Indeterminate, Checked, Unchecked. The fields are reached by name, so this order has no
        /// effect on any reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateUncheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxUncheckedValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        /// <summary>
        /// CheckStateProperty and CheckedProperty name two different CheckBox properties. In
        /// Windows Forms, CheckState has three values and Checked is a bool. The Checked getter
        /// returns true for both Checked and Indeterminate, so only CheckState keeps the
        /// Indeterminate state apart from the Checked state.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        /// <summary>
        /// "ssWrapped" and "ssStandard" share the lowercase "ss" prefix. They are stored exactly as
        /// written, and the prefix has to stay lowercase for any case-sensitive match against
        /// SSStandardStyleName to keep telling them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrappedStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssWrapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssStandard");
        /// <summary>
        /// In Windows Forms, CheckBox.CheckAlign is typed ContentAlignment. That is the same enum
        /// whose type name is ContentAlignmentTypeName and whose nine member paths are held below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
        /// <summary>
        /// This is the fully qualified CheckBox type name. Like PanelTypeName and GroupBoxTypeName,
        /// it names a Windows Forms control class by its full namespace path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
        /// <summary>
        /// These are bare method names with no parentheses and no arguments. Any text built from
        /// them has to supply its own receiver, dot and argument list. Refresh and ToString are
        /// both members of every Windows Forms Control, and ToString is also a member of every .NET
        /// object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        /// <summary>
        /// "Tag" and "Index" are bare property names. TagVariantProperty, declared later, holds the
        /// separate name "TagVariant", so a match on "Tag" does not match "TagVariant" unless a
        /// prefix comparison is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        /// <summary>
        /// From here on, most entries are bare property names with no owning type, so they carry no
        /// information about which control they belong to. These three are "RoundedCorners",
        /// "PictureUseMask" and "PictureMaskColor".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundedCornersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RoundedCorners");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureUseMaskProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureUseMask");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMaskColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMaskColor");
        /// <summary>
        /// "IPictureDisp" is unqualified, unlike the System.Drawing and System.Windows.Forms type
        /// names in this table. Text that contains it must rely on whatever names are already in
        /// scope wherever that text is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
        /// <summary>
        /// This string starts with a dot, so it works as a member suffix. Joined directly to a name
        /// such as Frame1, it gives Frame1.Picture with no separator to add.
        /// PictureBackgroundSuffixName follows the same leading-dot form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Picture");
        /// <summary>
        /// "Outline" and the three Marquee names are bare property names. MarqueeStyle,
        /// MarqueeDirection and MarqueeDelay share a prefix but are stored as three independent
        /// fields. Code that needs all three has to list each one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlineProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDirectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDelayProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDelay");
        /// <summary>
        /// The three Flood names follow the same pattern: "FloodShowPct", "FloodPercent" and
        /// "FloodColor" are separate bare property names with a shared prefix, and each is matched
        /// in full.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodShowPctProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodShowPct");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodPercentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodPercent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodColor");
        /// <summary>
        /// "Font", "DataField" and "DragIcon" are bare property names like their neighbours. Only
        /// "Font" here is also the name of a Windows Forms Control property.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        /// <summary>
        /// "CaptionStyle" and "Caption" share a prefix. A comparison that accepts any name starting
        /// with "Caption" would match both. UnderscoreCaptionProperty holds the separate text
        /// "_Caption", which has a leading underscore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        /// <summary>
        /// "BorderWidth" and "BevelWidth" are bare property names. They sit apart from
        /// BorderStyleProperty and from the BevelInner name declared a few lines below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
        /// <summary>
        /// These are the three full member paths of System.Windows.Forms.BorderStyle. That enum has
        /// only None, FixedSingle and Fixed3D, so these strings name every value it can hold. They
        /// are declared in the order FixedSingle, Fixed3D, None.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// "BorderStyle" the property name and "System.Windows.Forms.BorderStyle" the type name are
        /// kept in two fields. The property on a Windows Forms control and the enum it is typed
        /// with share the same short name, and keeping them apart stops one being used where the
        /// other is meant.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        /// <summary>
        /// These are bare property names. "BackColor" and "AutoSize" are also Windows Forms Control
        /// properties. "BevelInner" and "BackStyle" are not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelInnerProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelInner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        /// <summary>
        /// "TextAlign" and "Alignment" are two distinct property names. TextAlign on Windows Forms
        /// labels and buttons is typed ContentAlignment, which ties this field to the nine member
        /// paths that follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// These are the nine full ContentAlignment member paths, declared from bottom to top and
        /// from Center through Right to Left. Each combination of vertical position (Top, Middle,
        /// Bottom) with horizontal position (Left, Center, Right) appears exactly once. For
        /// example, Middle with Right gives "System.Drawing.ContentAlignment.MiddleRight".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        /// <summary>
        /// The Left column completes the grid: BottomLeft, MiddleLeft and TopLeft. With the Center
        /// and Right columns above, all 3 × 3 = 9 ContentAlignment values are present.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// These are full DockStyle member paths for Right, Left, Bottom, Top and None, followed by
        /// DockProperty, which holds the bare property name "Dock". Windows Forms Control.Dock is
        /// typed DockStyle.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        /// <summary>
        /// These four names keep a leading underscore: "_Version", "_ExtentY", "_ExtentX" and
        /// "_Caption". Removing the underscore would turn "_Caption" into the same text as
        /// CaptionProperty, so the two would no longer be distinguishable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVersionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreCaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Caption");
        /// <summary>
        /// "TagVariant" is a separate property name from TagProperty's "Tag". Because their texts
        /// differ, an exact comparison keeps the two properties apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        /// <summary>
        /// This is the fully qualified Windows Forms Panel type name, in the same full-path form as
        /// CheckBoxTypeName and GroupBoxTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        /// <summary>
        /// "Visible" and "TabIndex" are bare names of Windows Forms Control properties.
        /// "PictureFrames", on the next line, is a bare name with no counterpart on Control.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureFramesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureFrames");
        /// <summary>
        /// These are three full ImageLayout member paths, for Tile, Stretch and Center, followed by
        /// "BackgroundImageLayout". Windows Forms Control.BackgroundImageLayout is typed
        /// ImageLayout, the enum named by ImageLayoutTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutStretchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageLayoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImageLayout");
        /// <summary>
        /// "System.Drawing.Image" is the fully qualified Image type name. Windows Forms
        /// Control.BackgroundImage, whose name is held in BackgroundImageProperty, is typed Image.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        /// <summary>
        /// This suffix starts with a dot, like PictureSuffixName. Joined to a name such as Frame1,
        /// it gives Frame1.PictureBackground.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBackgroundSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PictureBackground");
        /// <summary>
        /// "GetObject", "resources", "CType" and "BackgroundImage" are plain word pieces. They
        /// contain no dots, parentheses or quotes, so any call or member text built from them has
        /// to add its own punctuation. ResourceManager.GetObject in .NET returns object, so its
        /// result needs a cast or conversion before it can be used as an Image.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// "match-case!" contains a hyphen and ends in an exclamation mark, so unlike most entries
        /// here it cannot be a .NET identifier. It is stored exactly as written, and any comparison
        /// against it must include the trailing "!".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarkerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// "ccCustom" is a bare name with a lowercase "cc" prefix. The IntegerAtom on the next
        /// line, CustomCursorValue, holds 99, and its field name pairs it with this string by name
        /// only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CcCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
        /// <summary>
        /// The IntegerAtom fields start here, 17 in total: 99, then every value from 15 down to 0.
        /// Each is built once at type initialization, like the string atoms. Changing a number here
        /// changes it for every reader, since there is only one shared instance per field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CustomCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99);
        /// <summary>
        /// From 15 down to 1, each IntegerAtom is followed by a StringAtom that names a
        /// System.Windows.Forms.Cursors property. For example, HelpCursorValue holds 15 and is
        /// followed by "System.Windows.Forms.Cursors.Help". The link between a number and its name
        /// exists only through the field names and their placement, and nothing in this class ties
        /// them together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HelpCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AppStartingCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        /// <summary>
        /// WaitCursorValue holds 12, and the name after it is
        /// "System.Windows.Forms.Cursors.WaitCursor", not "Wait". That is the actual Windows Forms
        /// property name, so the string must keep the full WaitCursor suffix to resolve.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WaitCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpArrowCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        /// <summary>
        /// These four resize cursor names spell out compass directions, and each pairs with one
        /// number: SizeWE with 10, SizeNWSE with 9, SizeNS with 8 and SizeNESW with 7. They are
        /// stored exactly in the form the Cursors class uses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeWECursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNWSECursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNWSECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNSCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNSCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNESWCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNESWCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeAllCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        /// <summary>
        /// AlternateCursorValue (5) and, further down, NoneCursorValue (0) are IntegerAtom fields
        /// with no Cursors name declared next to them. Every other number from 1 to 15 is followed
        /// by a name string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AlternateCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IBeamCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CrossCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        /// <summary>
        /// ArrowCursorValue holds 2 and is followed by "System.Windows.Forms.Cursors.Arrow".
        /// DefaultCursorValue holds 1 and is followed by "System.Windows.Forms.Cursors.Default".
        /// Together they close the descending run of cursor pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ArrowCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoneCursorValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        /// <summary>
        /// "Cursor" is the bare property name. Windows Forms Control.Cursor is typed
        /// System.Windows.Forms.Cursor, the type whose full name is held in CursorTypeName at the
        /// top of the string block.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        /// <summary>
        /// "Handle.ToInt32" is a two-segment member path, not a single name. In .NET,
        /// Control.Handle is an IntPtr, and IntPtr.ToInt32 returns its value as a 32-bit int.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// "ForeColor", "Enabled", "Parent" and "Text" are bare names of Windows Forms Control
        /// properties, stored without any owning type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        /// <summary>
        /// This is the fully qualified GroupBox type name, in the same full-path form as the Panel
        /// and CheckBox type names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// These are the full paths of all four FlatStyle members: Flat, Popup, Standard and
        /// System. The enum's type name is held separately in FlatStyleTypeName, a few lines
        /// further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStylePopupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all uppercase, unlike the
        /// property and type names in this table. They are stored exactly as written, so a
        /// case-sensitive lookup has to use this same casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// "_VbControlExtender_Intrinsic" keeps its leading underscore and its inner underscore.
        /// Like the other underscore-prefixed names here, its text must stay exactly as written for
        /// a match to succeed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// This is the fully qualified FlatStyle enum name. It sits between the uppercase entries
        /// but belongs with the four FlatStyle member paths above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
