using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// The slots Threed_Constants reads: the cursor value is the one the MousePointer table holds,
    /// and the Compound slot starts null and is filled on first use, as its neighbours there are.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        public static Compound StyleCompound1 = null;
        public static StringAtom CustomCursorValue = priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_NpvtfQpjoufs_drarovel.TypeMappings.CustomCursorValue;
    }
}
