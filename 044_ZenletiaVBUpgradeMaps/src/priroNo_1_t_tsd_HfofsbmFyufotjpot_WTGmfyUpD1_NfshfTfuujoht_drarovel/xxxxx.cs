/*
 * Holds fixed text atoms and list slots as public static fields of the class xxxxx, which has no
 * methods and no instance state. Most text atoms are qualified enum names grouped by enum type:
 * each group gives its members in descending ordinal order, then the bare type name. Four plain
 * keys sit near the end. The Compound fields start null and nothing in this file assigns them, so
 * a reader sees null until other code stores a list. Static initializers run in textual order
 * before the class is first used, and every value is then shared by all code in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NfshfTfuujoht_drarovel
{
    /// <summary>
    /// Serializing an instance carries no data: the class has no instance fields, and static fields
    /// are not part of an object's serialized state.
    /// </summary>
    [System.Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Construction does nothing; every member is static and is read through the class name, so
        /// no instance is needed.
        /// </summary>
        public xxxxx() { }

        /// <summary>
        /// AllowMergingEnum group: seven members from Spill down to FixedOnly, each being the type
        /// name held by z1419 followed by a dot and the member name, so that type name plus
        /// ".Spill" gives this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");

        /// <summary>
        /// Null here; the field is public, static and not readonly, so a list stored by any caller
        /// replaces it for every later reader, and code that reads it must handle null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");

        /// <summary>
        /// Compound slots sit next to text atoms by position only; nothing in this class links a
        /// slot to the atom beside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");

        /// <summary>
        /// None falls between RestrictAll and Free in ordinal order, so the group stays sorted with
        /// None in the middle rather than first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;

        /// <summary>
        /// The bare type name closes its group; the dotted member names above all start with this
        /// exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");

        /// <summary>
        /// Three slots in a row, m424, m422 and m420, with no text atom between them; like every
        /// Compound field here they hold null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null;

        /// <summary>
        /// HighLightEnum group: WithFocus, Never and Always in descending order, with the type name
        /// at m360.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;

        /// <summary>
        /// No method maps a bare type name to its members; a reader wanting one must join the type
        /// name, a dot and the member text itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");

        /// <summary>
        /// Four null slots, z1371 to z1361, follow the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;

        /// <summary>
        /// FocusRectEnum group: six members, Solid, Raised, None, Light, Inset and Heavy, then the
        /// type name at m286.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");

        /// <summary>
        /// Heavy and the type name are adjacent; the slots z1297 to z1287 follow them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;

        /// <summary>
        /// StringTrimming group names members of the platform enum System.Drawing.StringTrimming;
        /// three of its members appear, None, EllipsisPath and EllipsisCharacter, with the type
        /// name at z1227 after five null slots.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");

        /// <summary>
        /// BorderStyleEnum group, under a longer Util.BaseControls path: two members, None and
        /// Fixed3D, each followed by a slot, then three more slots and the type name at z1173.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");

        /// <summary>
        /// AutoSearchEnum group: None, FromTop and FromCursor, with the type name at m114 followed
        /// by four null slots.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;

        /// <summary>
        /// AllowResizingEnum group: five members, Rows, None, Columns, BothUniform and Both;
        /// BothUniform comes before Both because Both is its prefix and the longer string orders
        /// higher.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;

        /// <summary>
        /// The slots m56 and m50 end the member groups; the next atoms are plain keys rather than
        /// qualified names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;

        /// <summary>
        /// Plain key atoms, TYPEMAPS, _VbControlExtender_Intrinsic, INHERITANCE and
        /// ACTIVEXTOINTRINSIC, sit among the last fields; they carry no dotted namespace path, so
        /// their text never equals any of the enum names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

        /// <summary>
        /// The AllowResizingEnum type name is placed here among the keys, away from its members at
        /// z175 to z155, unlike every other group, whose type name follows its own members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
