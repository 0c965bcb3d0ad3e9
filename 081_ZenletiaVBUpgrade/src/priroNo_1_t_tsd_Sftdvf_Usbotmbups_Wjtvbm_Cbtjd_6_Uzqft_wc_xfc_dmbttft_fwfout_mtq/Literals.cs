/*
 * Holds shared atom constants for the migration code. Each field is a single instance created when
 * the class is first used, and every caller reuses that instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq
{
    [Serializable]
    public class Literals
    {
        public static StringAtom UnderscoreString = new StringAtom("_");
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        public static StringAtom MatchCaseString = new StringAtom("match-case!");
        public static StringAtom BeginRequestString = new StringAtom("BeginRequest");
        public static StringAtom EndRequestString = new StringAtom("EndRequest");
        /// <summary>
        /// BuildMigrationFlow binds this as the first value of the indentation flag, before the
        /// segment routine is applied.
        /// </summary>
        public static StringAtom DefaultIdentationAtom = new StringAtom("");
        public static Compound UnsetCompound = null;
    }
}
