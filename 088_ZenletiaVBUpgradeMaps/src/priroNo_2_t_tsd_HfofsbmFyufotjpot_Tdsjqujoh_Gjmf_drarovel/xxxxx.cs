/*
 * Holds a fixed set of string atoms and compound fields for the s-expression parser's StringAtom
 * and Compound types. The atoms spell out .NET names under System.IO and
 * Environment.SpecialFolder, member names such as CopyTo, MoveTo and Attributes, and a few
 * upper-case keys, while the compound fields start as null. The class has only public static
 * fields and no methods, so other code reads or replaces them directly. Nothing here builds the
 * compounds or ties a compound to the atom beside it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel {
    using A = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
    using C = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using System;
    using Zenletia.Kablok.Runtime;
    
    
    /// <summary>
    /// Serializable covers only instance state under .NET serialization, and every field here is
    /// static, so none of these values travel with a serialized instance.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Compound fields like this one stay null until some other code assigns them, so a reader
        /// must check for null before using one.
        /// </summary>
        public static C z1335 = null;
        /// <summary>
        /// Atoms are created once, when the class is first initialized, and every reader shares
        /// them. The fields are not readonly, so assigning a new atom changes it for all readers.
        /// </summary>
        public static A m334 = new A("System.IO.FileAccess.Write");
        public static C m330 = null;
        public static A z1329 = new A("System.IO.FileAccess.Read");
        public static C z1325 = null;
        public static A m324 = new A("System.IO.FileAccess.ReadWrite");
        public static C m320 = null;
        public static A m318 = new A("System.IO.FileAccess");
        public static C z1319 = null;
        public static A z1313 = new A("System.IO.FileAttributes.Device");
        public static C m314 = null;
        public static A m308 = new A("System.IO.FileAttributes.System");
        public static C z1309 = null;
        public static A z1303 = new A("System.IO.FileAttributes.ReadOnly");
        public static C m304 = null;
        public static A m298 = new A("System.IO.FileAttributes.Normal");
        public static C z1299 = null;
        public static A z1293 = new A("System.IO.FileAttributes.Hidden");
        public static C m294 = null;
        public static A m288 = new A("System.IO.FileAttributes.Directory");
        public static C z1289 = null;
        public static A z1283 = new A("System.IO.FileAttributes.Compressed");
        public static C m284 = null;
        public static A m278 = new A("System.IO.FileAttributes.Archive");
        public static C z1279 = null;
        /// <summary>
        /// Not every atom names a .NET member. Plain words such as Alias, Open and Delete sit
        /// beside fully qualified names in the same list.
        /// </summary>
        public static A z1273 = new A("Alias");
        public static C m274 = null;
        public static A z1267 = new A("System.IO.FileAttributes");
        public static C z1269 = null;
        public static A m262 = new A("Environment.SpecialFolder.Windows");
        public static C m268 = null;
        public static A z1257 = new A("Environment.SpecialFolder.System");
        public static C z1263 = null;
        public static A m252 = new A("TemporaryFolder");
        public static C m258 = null;
        public static A z1245 = new A("Environment.SpecialFolder");
        public static C z1253 = null;
        public static A z1217 = new A("Delete");
        public static C z1247 = null;
        public static A m200 = new A("IOMode");
        public static C m246 = null;
        public static A z1197 = new A("System.IO.FileMode.Open");
        public static C m218 = null;
        public static A z1195 = new A("Open");
        public static C z1201 = null;
        public static A m178 = new A("Length");
        /// <summary>
        /// Two compound fields follow one atom here, so the fields do not pair one-to-one by
        /// position.
        /// </summary>
        public static C m198 = null;
        public static C m196 = null;
        public static A z1159 = new A("Folder");
        public static C z1179 = null;
        public static A z1157 = new A("Scripting");
        public static C m160 = null;
        public static A z1155 = new A("Directory");
        public static C m158 = null;
        public static A m150 = new A("FullName");
        public static C z1151 = null;
        public static A z1145 = new A("Directory.FullName");
        public static C m146 = null;
        public static A z1143 = new A("System.IO.Path.Combine");
        public static C m144 = null;
        public static A z1131 = new A("tempFile");
        public static C m142 = null;
        public static A m126 = new A("MoveTo");
        public static C m132 = null;
        public static A z1109 = new A("Name");
        public static C m110 = null;
        public static A m100 = new A("LastAccessTime");
        public static C z1101 = null;
        public static A z195 = new A("LastWriteTime");
        public static C m96 = null;
        public static A m90 = new A("CreationTime");
        public static C z191 = null;
        public static A z185 = new A("CopyTo");
        public static C z143 = null;
        public static A z157 = new A("FileAttribute");
        public static C m86 = null;
        public static A z155 = new A("Attributes");
        public static C m58 = null;
        public static A m48 = new A("Path");
        public static C z149 = null;
        public static A z147 = new A("DEFAULTPROPERTIES");
        public static C m46 = null;
        /// <summary>
        /// From TYPEMAPS down, atoms follow one another with no compound field between them.
        /// </summary>
        public static A m44 = new A("TYPEMAPS");
        /// <summary>
        /// Names System.IO.FileInfo, the .NET type that has the CopyTo, MoveTo, Length,
        /// CreationTime and Directory members named above.
        /// </summary>
        public static A m42 = new A("System.IO.FileInfo");
        public static A z141 = new A("ACTIVEXTOINTRINSIC");
        public static A m6 = new A("");
    }
}
