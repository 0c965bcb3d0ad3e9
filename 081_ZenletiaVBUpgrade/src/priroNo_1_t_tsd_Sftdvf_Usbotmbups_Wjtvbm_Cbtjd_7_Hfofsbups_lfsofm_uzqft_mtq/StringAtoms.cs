/*
 * Holds shared atom constants for building S-expressions. Each public static field is created
 * once, in declaration order, when the class is first used, and every reader then gets the same
 * object. The fields are not readonly, so an assignment anywhere replaces the value for all users.
 * The nineteen compound slots start as null, and nothing in this class fills them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// The attribute allows instances to be serialized, but the class declares only static fields.
    /// Instance serialization does not carry static fields, so a serialized instance holds no data.
    /// </summary>
    [global::System.Serializable()]
    public class StringAtoms
    {
        /// <summary>
        /// The four coordinate labels are upper-case StringAtoms. They are separate objects from
        /// the lower-case x1, y1 and x2 SymbolAtoms held in SymbolAtoms.
        /// </summary>
        public static StringAtom LabelY2 = new StringAtom("Y2");
        
        public static StringAtom LabelY1 = new StringAtom("Y1");
        
        public static StringAtom LabelX2 = new StringAtom("X2");
        
        public static StringAtom LabelX1 = new StringAtom("X1");
        
        public static IntegerAtom EightInteger = new IntegerAtom(8L);
        
        public static StringAtom LineName = new StringAtom("Line");
        
        public static StringAtom ShapeName = new StringAtom("Shape");
        
        public static StringAtom LocationName = new StringAtom("location");
        
        /// <summary>
        /// This StringAtom has the text size, but it is a different object, of a different type,
        /// from SymbolAtoms.SymbolSize, which is built from the same text.
        /// </summary>
        public static StringAtom SizeName = new StringAtom("size");
        
        public static StringAtom SetTextName = new StringAtom("setText");
        
        public static StringAtom SetTabStopName = new StringAtom("setTabStop");
        
        /// <summary>
        /// Like the other integer atom, it is built once from a long literal and shared, so callers
        /// can reuse it instead of creating a new atom each time.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
        
        public static StringAtom SetTabIndexName = new StringAtom("setTabIndex");
        
        public static StringAtom SetSizeName = new StringAtom("setSize");
        
        public static StringAtom PointName = new StringAtom("Point");
        
        public static StringAtom SetLocationName = new StringAtom("setLocation");
        
        public static StringAtom GroupBoxName = new StringAtom("GroupBox");
        
        public static StringAtom DataName = new StringAtom("Data");
        
        public static StringAtom NotMarker = new StringAtom("###NOT###");
        
        public static StringAtom IntPtrTypeName = new StringAtom("System.IntPtr");
        
        public static StringAtom NullableDateTimeTypeName = new StringAtom("System.DateTime?");
        
        /// <summary>
        /// Each nullable numeric type is spelled two ways, and each spelling gets its own atom
        /// built from its own literal.
        /// </summary>
        public static StringAtom NullableFloatName = new StringAtom("float?");
        
        public static StringAtom NullableSingleName = new StringAtom("Single?");
        
        public static StringAtom NullableDecimalName = new StringAtom("decimal?");
        
        public static StringAtom NullableDecimalTypeName = new StringAtom("Decimal?");
        
        public static StringAtom NullableShortName = new StringAtom("short?");
        
        public static StringAtom NullableShortTypeName = new StringAtom("Short?");
        
        public static StringAtom NullableByteName = new StringAtom("byte?");
        
        public static StringAtom NullableByteTypeName = new StringAtom("Byte?");
        
        public static StringAtom EmptyString = new StringAtom("");
        
        /// <summary>
        /// The compound slots start as null and are public and writable. Any reader must test for
        /// null before use, because nothing in this class ever assigns them.
        /// </summary>
        public static Compound CachedCompound1 = null;
        
        public static Compound CachedCompound2 = null;
        
        public static Compound CachedCompound3 = null;
        
        public static Compound CachedCompound4 = null;
        
        public static Compound CachedCompound5 = null;
        
        public static Compound CachedCompound6 = null;
        
        public static Compound CachedCompound7 = null;
        
        public static Compound CachedCompound8 = null;
        
        public static Compound CachedCompound9 = null;
        
        public static Compound CachedCompound10 = null;
        
        public static Compound CachedCompound11 = null;
        
        public static Compound CachedCompound12 = null;
        
        public static Compound CachedCompound13 = null;
        
        public static Compound CachedCompound14 = null;
        
        public static Compound CachedCompound15 = null;
        
        public static Compound CachedCompound16 = null;
        
        public static Compound CachedCompound17 = null;
        
        public static Compound CachedCompound18 = null;
        
        /// <summary>
        /// This is the last of the nineteen slots. There is no array or index over them, so adding
        /// another slot means declaring another field.
        /// </summary>
        public static Compound CachedCompound19 = null;
    }
}
