/*
 * Holds shared static data: Compound fields that start out null, and StringAtom constants created
 * when the type initializes. The atoms carry dotted .NET enum type names and member names for
 * System.Drawing.StringTrimming and three grid enums (AllowResizingEnum, AutoSearchEnum,
 * BorderStyleEnum), along with upper-case tag words and an intrinsic-control name. Every member is
 * public static and not readonly. Any code that assigns one of them changes it for every reader in
 * the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_FmmjqtjtTfuujoht_drarovel {
    /// <summary>
    /// [Serializable] applies to instances only. This class has no instance fields and static
    /// fields are not serialized, so a serialized instance carries none of this data.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        /// <summary>
        /// Instances hold no state; all data is reached through the type.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// A null value here means the list has not been built yet. This matches the
        /// build-on-first-use-then-store pattern that the closures above apply to static argument
        /// fields. Once such a field is assigned, it stays set for the life of the process unless
        /// some code resets it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Dotted member names of System.Drawing.StringTrimming: None, EllipsisPath and
        /// EllipsisCharacter. The bare type name is held in z1227. Each enum in this class appears
        /// both as a type name and as type.member strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
        /// <summary>
        /// Border style member names None and Fixed3D. The enum type name alone is in z1173.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        /// <summary>
        /// AutoSearchEnum member names None, FromTop and FromCursor. The type name alone is in
        /// m114.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        /// <summary>
        /// AllowResizingEnum member names Rows, None, Columns, BothUniform and Both. The type name
        /// alone sits in m42, further down among the tag atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        /// <summary>
        /// Tag words and a control name. The field names say nothing about which string they hold,
        /// so find a constant by its text before changing it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// The AllowResizingEnum type name, separated from its member names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        /// <summary>
        /// Another upper-case tag word, declared next to m44 and m48.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
