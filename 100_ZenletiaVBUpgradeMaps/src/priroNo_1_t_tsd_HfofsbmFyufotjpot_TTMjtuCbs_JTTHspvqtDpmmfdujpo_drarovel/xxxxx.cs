using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using ListbarCache = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarCache;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_JTTHspvqtDpmmfdujpo_drarovel
{
    /// <summary>
    /// Values the groups-collection rules read and no table held. The keys of the three entries and
    /// the groups-collection type name are the list bar cache's atoms of those names; the Count
    /// rule's member name is the cache's Count atom. Each Compound slot starts null and is filled on
    /// first use.
    /// </summary>
    [Serializable()]
    public partial class xxxxx
    {
        public static Compound z1415 = null;
        public static StringAtom z141 = ListbarCache.ActiveXIntrinsicKeyName;
        public static StringAtom m414 = ListbarCache.GroupsCollectionTypeName;
        public static StringAtom m44 = ListbarCache.InheritanceKeyName;
        public static Compound z1417 = null;
        public static StringAtom m46 = ListbarCache.ControlExtenderIntrinsicName;
        public static StringAtom m48 = ListbarCache.TypeMapsKeyName;
        public static Compound z1419 = null;
        public static Compound m426 = null;
        public static StringAtom z1425 = ListbarCache.CountName;
    }
}
