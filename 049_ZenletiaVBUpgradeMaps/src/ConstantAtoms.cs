/*
 * Holds shared s-expression atoms and compound slots as public static fields, so callers reuse one
 * instance instead of building a new atom on each call. The string and integer atoms are created
 * when the class is initialized. The Compound slots start as null and are filled on first use by
 * the code that needs them, as the closure in XArrayDBObject_XTYPE_XTYPE_STRINGCASESENSITIVE does
 * with XTypeCompound. Every member is public and static, so a value stored by one caller is seen
 * by all later readers.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable applies to instance state only, and this class has none; the static atoms are
    /// never written with an instance and are rebuilt by the type initializer in each process.
    /// </summary>
    [Serializable()]
    public class ConstantAtoms
	{
		/// <summary>
		/// Each Compound slot stays null until a caller builds and stores its compound, so a reader
		/// must test for null before use rather than assume the slot is filled.
		/// </summary>
		public static Compound PendingCompound = null;
		public static Compound SpareCompound = null;
		/// <summary>
		/// Filled on first use with Compound(XTypeName, nil), the one-element list (XTYPE); later
		/// calls find it non-null and reuse the same compound.
		/// </summary>
		public static Compound XTypeCompound = null;
		public static Compound OptionalCompoundAlpha = null;
		public static Compound OptionalCompoundBeta = null;
		public static Compound OptionalCompoundGamma = null;
		public static Compound OptionalCompoundDelta = null;
		public static Compound OptionalCompoundEpsilon = null;
		public static Compound OptionalCompoundZeta = null;
		public static Compound OptionalCompoundEta = null;
		public static Compound OptionalCompoundTheta = null;
		public static Compound OptionalCompoundIota = null;
		public static Compound OptionalCompoundKappa = null;
		public static Compound OptionalCompoundLambda = null;
		public static Compound OptionalCompoundMu = null;
		public static Compound OptionalCompoundNu = null;
		public static Compound OptionalCompoundXi = null;
		public static Compound OptionalCompoundOmicron = null;
		public static Compound OptionalCompoundPi = null;
		public static Compound OptionalCompoundRho = null;
		public static Compound OptionalCompoundSigma = null;
		public static Compound OptionalCompoundTau = null;
		public static Compound OptionalCompoundUpsilon = null;
		/// <summary>
		/// Each suffix atom begins with a dot and is joined onto another string; the shown closure
		/// appends StringCaseSensitiveSuffix to a class reference string, giving a result that ends
		/// in ".STRINGCASESENSITIVE".
		/// </summary>
		public static StringAtom StringCaseSensitiveSuffix = new StringAtom(".STRINGCASESENSITIVE");
		public static StringAtom StringSuffix = new StringAtom(".STRING");
		public static StringAtom SingleSuffix = new StringAtom(".SINGLE");
		public static StringAtom NumberSuffix = new StringAtom(".NUMBER");
		public static StringAtom LongSuffix = new StringAtom(".LONG");
		public static StringAtom IntegerSuffix = new StringAtom(".INTEGER");
		public static StringAtom DoubleSuffix = new StringAtom(".DOUBLE");
		public static StringAtom DefaultSuffix = new StringAtom(".DEFAULT");
		public static StringAtom DateSuffix = new StringAtom(".DATE");
		public static StringAtom CurrencySuffix = new StringAtom(".CURRENCY");
		public static StringAtom ByteSuffix = new StringAtom(".BYTE");
		public static StringAtom BooleanSuffix = new StringAtom(".BOOLEAN");
		public static StringAtom DescSuffix = new StringAtom(".DESC");
		/// <summary>
		/// IntegerAtom takes a long, hence 3L here and 1L and 2L below.
		/// </summary>
		public static IntegerAtom ThreeValue = new IntegerAtom(3L);
		public static StringAtom QuickSortSuffix = new StringAtom(".QuickSort");
		public static StringAtom QuickSortName = new StringAtom("QuickSort");
		public static StringAtom XTypeName = new StringAtom("XTYPE");
		public static StringAtom XOrderName = new StringAtom("XORDER");
		public static StringAtom XArrayDbObjectName = new StringAtom("XArrayDBObject");
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom RedimXArrayName = new StringAtom("RedimXArray");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom XArrayName = new StringAtom("XArray");
		public static StringAtom GetValueName = new StringAtom("GetValue");
		public static StringAtom SetValueName = new StringAtom("SetValue");
		public static StringAtom UpperBoundName = new StringAtom("UpperBound");
		public static StringAtom GetUpperBoundName = new StringAtom("GetUpperBound");
		public static StringAtom LowerBoundName = new StringAtom("LowerBound");
		public static StringAtom GetLowerBoundName = new StringAtom("GetLowerBound");
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		/// <summary>
		/// ZeroText and OneText hold digits as StringAtom text, so they are a different atom type
		/// from OneValue and TwoValue, which are IntegerAtom.
		/// </summary>
		public static StringAtom ZeroText = new StringAtom("0");
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		public static StringAtom OneText = new StringAtom("1");
		public static StringAtom GetLengthName = new StringAtom("GetLength");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom AppendRowsName = new StringAtom("AppendRows");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom XArrayHelperName = new StringAtom("XArrayHelper");
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyText = new StringAtom("");
	}
}
