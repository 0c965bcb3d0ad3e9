/*
 * Holds shared, preloaded atoms for the conversion rules: string atoms naming VB6 and .NET types
 * and members, operator spellings and a rule title, plus four integer atoms. Every member is a
 * public static field created once when the type is initialised, so all rules that read a field
 * get the same object. ComparisonRules, for example, binds DeffIdentation to EmptyString. None of
 * the fields is readonly, so any code can replace one, and every later reader then sees the
 * replacement. The Compound fields start as null.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures22 {
    [Serializable]
    public partial class CompoundCache {
        /// <summary>
        /// The constructor does nothing. Since every field is static, an instance carries no data,
        /// and serialising one records none of these values.
        /// </summary>
        public CompoundCache() {}
        /// <summary>
        /// PrinterOrientationConstants, CdlPortrait and CdlLandscape store an enum type name and
        /// two member names as plain text.
        /// </summary>
        public static StringAtom PrinterOrientationConstants = new StringAtom("MSComDlg.PrinterOrientationConstants");
        public static StringAtom CdlPortrait = new StringAtom("cdlPortrait");
        /// <summary>
        /// One, InitialValue (-1), Two and Zero are the only integer atoms; every other field is a
        /// string atom or a compound.
        /// </summary>
        public static IntegerAtom One = new IntegerAtom(1);
        public static StringAtom OrientationName = new StringAtom("Orientation");
        public static StringAtom TypeMissing = new StringAtom("Type.Missing");
        public static StringAtom Space = new StringAtom(" ");
        /// <summary>
        /// NamedArgOp holds the VB named-argument token ":=" without surrounding spaces.
        /// </summary>
        public static StringAtom NamedArgOp = new StringAtom(":=");
        public static IntegerAtom InitialValue = new IntegerAtom(-1);
        /// <summary>
        /// The Spaced operator atoms carry one space on each side. For example, " &lt;&gt; " is
        /// four characters, whereas NotEqualsName below is the bare two-character "&lt;&gt;".
        /// Picking the wrong group changes the spacing of any text built from them.
        /// </summary>
        public static StringAtom SpacedEqualsOp = new StringAtom(" = ");
        public static StringAtom MousePointerName = new StringAtom("MousePointer");
        public static StringAtom Form1Name = new StringAtom("Form1");
        public static StringAtom SpacedNotEqualsOp = new StringAtom(" <> ");
        public static StringAtom SpacedGreaterEqualsOp = new StringAtom(" >= ");
        public static StringAtom SpacedGreaterOp = new StringAtom(" > ");
        public static StringAtom SpacedLessEqualsOp = new StringAtom(" <= ");
        public static StringAtom SpacedLessOp = new StringAtom(" < ");
        /// <summary>
        /// LenBFunction stores the dotted path "VBA.Strings.LenB" as one atom, while LenName,
        /// StringsName and VbaName hold the pieces separately.
        /// </summary>
        public static StringAtom LenBFunction = new StringAtom("VBA.Strings.LenB");
        public static StringAtom LenName = new StringAtom("Len");
        public static StringAtom StringsName = new StringAtom("Strings");
        public static StringAtom VbaName = new StringAtom("VBA");
        /// <summary>
        /// Unlike the single-word names around it, this atom holds a descriptive rule title
        /// containing spaces.
        /// </summary>
        public static StringAtom ErrNumberComparisonRuleName = new StringAtom("Err.Number Comparation to Exception Handling");
        public static StringAtom SubName = new StringAtom("sub");
        public static StringAtom IntervalName = new StringAtom("Interval");
        public static StringAtom TimerName = new StringAtom("Timer");
        public static StringAtom EnabledName = new StringAtom("Enabled");
        /// <summary>
        /// These four names give one helper name for each of &lt;, &gt;, &lt;= and &gt;=.
        /// </summary>
        public static StringAtom IsLessThanName = new StringAtom("IsLessThan");
        public static StringAtom IsGreaterThanName = new StringAtom("IsGreaterThan");
        public static StringAtom IsLessThanOrEqualName = new StringAtom("IsLessThanOrEqual");
        public static StringAtom IsGreaterThanOrEqualName = new StringAtom("IsGreaterThanOrEqual");
        public static StringAtom ReflectionHelperName = new StringAtom("ReflectionHelper");
        public static IntegerAtom Two = new IntegerAtom(2);
        public static StringAtom CdlLandscape = new StringAtom("cdlLandscape");
        public static StringAtom FlagsName = new StringAtom("Flags");
        public static StringAtom CommonDialogType = new StringAtom("MSComDlg.CommonDialog");
        public static StringAtom MouseButtonConstants = new StringAtom("VBRUN.MouseButtonConstants");
        public static StringAtom ToDoubleSafeName = new StringAtom("ToDoubleSafe");
        public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
        public static StringAtom ControlName = new StringAtom("Control");
        /// <summary>
        /// CompareOrdinalName, OrdinalIgnoreCaseName and StringEqualsName hold .NET
        /// string-comparison members as dotted text, not as resolved methods.
        /// </summary>
        public static StringAtom CompareOrdinalName = new StringAtom("String.CompareOrdinal");
        public static StringAtom OrdinalIgnoreCaseName = new StringAtom("StringComparison.OrdinalIgnoreCase");
        public static StringAtom StringEqualsName = new StringAtom("String.Equals");
        public static IntegerAtom Zero = new IntegerAtom(0);
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        public static StringAtom NotIsName = new StringAtom("not-is");
        public static StringAtom IsName = new StringAtom("is");
        public static StringAtom VbControlType = new StringAtom("VB.Control");
        public static StringAtom GetTypeName = new StringAtom("GetType");
        /// <summary>
        /// DoubleEqualsName and the bare operator atoms below have no surrounding spaces, in
        /// contrast to the Spaced group.
        /// </summary>
        public static StringAtom DoubleEqualsName = new StringAtom("==");
        public static StringAtom OleColorName = new StringAtom("OLE_COLOR");
        public static StringAtom EqualsName = new StringAtom("Equals");
        public static StringAtom NotEqualsName = new StringAtom("<>");
        public static StringAtom LessName = new StringAtom("<");
        public static StringAtom LessEqualsName = new StringAtom("<=");
        public static StringAtom GreaterName = new StringAtom(">");
        public static StringAtom GreaterEqualsName = new StringAtom(">=");
        /// <summary>
        /// CachedAtom holds the full name of System.Drawing.ColorTranslator.FromOle, which converts
        /// an OLE colour integer to a Color.
        /// </summary>
        public static StringAtom CachedAtom = new StringAtom("System.Drawing.ColorTranslator.FromOle");
        /// <summary>
        /// EmptyString is the value that DefineBaseSymbols binds to DeffIdentation.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// This and every Compound field below start as null, and this part of the partial class
        /// assigns none of them, so reading one before other code sets it yields null.
        /// </summary>
        public static Compound DefaultValueCompound = null;
        public static Compound EnumComparisonCompound = null;
        public static Compound MousePointerCompound = null;
        public static Compound Form1PointerCompound = null;
        public static Compound Form1Compound = null;
        public static Compound LenCompound = null;
        public static Compound StringsCompound = null;
        public static Compound VbaCompound = null;
        public static Compound ErrNumberCompound = null;
        public static Compound TimerIntervalCompound = null;
        public static Compound TimerEnabledCompound = null;
        public static Compound ControlCompound = null;
        public static Compound CompareOrdinalCompound = null;
        public static Compound OrdinalIgnoreCaseCompound = null;
        public static Compound StringEqualsCompound = null;
        public static Compound GetTypeCompound = null;
        public static Compound OleColorCompound = null;
        public static Compound EqualsCompound = null;
        /// <summary>
        /// CachedCompound, like the other compounds, is public and writable, so whatever assigns it
        /// changes the value for every reader.
        /// </summary>
        public static Compound CachedCompound = null;
    }
}
