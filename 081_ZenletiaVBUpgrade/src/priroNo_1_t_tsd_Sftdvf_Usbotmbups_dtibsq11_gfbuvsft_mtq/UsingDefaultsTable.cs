/*
 * Holds shared string atoms for a table of default usings: a GlobalUsings key, framework version
 * tags, common System namespace names, an InitializeComponent name, a separator and an empty
 * string. It also holds five compound slots. Every member is static and set up when the class is
 * first used, so all callers share the same instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System; 

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq{
    /// <summary>
    /// Every field is static, so serializing an instance carries no field values.
    /// </summary>
    [Serializable]
    public class UsingDefaultsTable{

        //atoms

        public static StringAtom GlobalUsingsKey = new StringAtom("GlobalUsings");
        /// <summary>
        /// These atoms are public and not readonly, so reassigning one changes it for every user of
        /// this table.
        /// </summary>
        public static StringAtom Net7Tag = new StringAtom("NET_7");
        public static StringAtom SystemNetHttpNamespace = new StringAtom("System.Net.Http");
        public static StringAtom SystemThreadingTasksNamespace = new StringAtom("System.Threading.Tasks");
        public static StringAtom SystemThreadingNamespace = new StringAtom("System.Threading");
        public static StringAtom SystemLinqNamespace = new StringAtom("System.Linq");
        public static StringAtom SystemIoNamespace = new StringAtom("System.IO");
        public static StringAtom SystemCollectionsGenericNamespace = new StringAtom("System.Collections.Generic");
        public static StringAtom SystemNamespace = new StringAtom("System");
        public static StringAtom Net5Tag = new StringAtom("NET_5");
        public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
        public static StringAtom UnderscoreSeparator = new StringAtom("_");
        public static StringAtom Net6Tag = new StringAtom("NET_6");
        public static StringAtom NetFramework47Tag = new StringAtom("NET_Framework_47");
        public static StringAtom EmptyString = new StringAtom("");

        //inline compounds
        public static Compound UsingsCompoundSlot1 = null;
        /// <summary>
        /// The five slots start null and nothing here assigns them, so code that reads them must
        /// handle null.
        /// </summary>
        public static Compound UsingsCompoundSlot2 = null;
        public static Compound UsingsCompoundSlot3 = null;
        public static Compound UsingsCompoundSlot4 = null;
        public static Compound UsingsCompoundSlot5 = null;
    }
}
