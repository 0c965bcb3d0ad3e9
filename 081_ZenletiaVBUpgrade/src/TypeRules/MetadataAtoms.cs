/*
 * Holds shared static atoms for the type rules: two character atoms, string atoms naming .NET and
 * COM types, attributes, members and identifiers, and integer atoms for 1, 2 and 3. Each atom is
 * built once when the class is initialized, so every reference to a field reaches the same
 * instance. The Compound fields start as null and hold no list until some code assigns one.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.TypeRules
{
	[Serializable()]
	public partial class MetadataAtoms
	{
		/// <summary>
		/// None of these fields is readonly, so any code may replace an atom, and every later
		/// reader then sees the new instance.
		/// </summary>
		public static CharacterAtom Underscore = new CharacterAtom('_');
		public static CharacterAtom Dot = new CharacterAtom('.');

		public static StringAtom KeyFieldE = new StringAtom("System.Runtime.InteropServices.CharSet.Ansi");
		public static StringAtom KeyFieldD = new StringAtom("CharSet");
		/// <summary>
		/// Both cache fields start null, so a reader must handle null until a list is stored.
		/// </summary>
		public static Compound CachedKeyListE = null;
		public static Compound CachedKeyListD = null;

		public static StringAtom KeyFieldC = new StringAtom("System.Runtime.InteropServices.LayoutKind.Sequential");
		public static StringAtom KeyFieldB = new StringAtom("System.Runtime.InteropServices.StructLayout");
		public static Compound CachedKeyListC = null;
		public static Compound CachedKeyListB = null;

		public static StringAtom KeyFieldA = new StringAtom("Serializable");
		public static Compound CachedKeyListA = null;

		/// <summary>
		/// This field also starts null, like every other Compound field in the class.
		/// </summary>
		public static Compound CachedFalseList = null;

        public static StringAtom ColorFromArgb = new StringAtom("System.Drawing.Color.FromArgb");
        public static StringAtom ColorToOle = new StringAtom("System.Drawing.ColorTranslator.ToOle");
        public static StringAtom ColorFromOle = new StringAtom("System.Drawing.ColorTranslator.FromOle");
        public static Compound CachedColorList = null;
        public static StringAtom ObjectConstructInterface = new StringAtom("COMSVCSLib.IObjectConstruct");
        public static StringAtom ObjectControlInterface = new StringAtom("COMSVCSLib.ObjectControl");
		public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
        /// <summary>
        /// The digit is kept as a StringAtom, so it differs in type from the IntegerAtom values
        /// below.
        /// </summary>
        public static StringAtom ZeroText = new StringAtom("0");
		public static StringAtom RunPromptBehaviorName = new StringAtom("RunPromptBehavior");
        public static StringAtom CancelName = new StringAtom("Cancel");
        public static StringAtom FormUnloadName = new StringAtom("Form_Unload");
		public static StringAtom CounterRenamed = new StringAtom("counter_renamed");
		public static StringAtom CounterName = new StringAtom("counter");
		public static StringAtom PictureBoxType = new StringAtom("vb.PictureBox");
		public static StringAtom DrawStyleName = new StringAtom("DrawStyle");
		/// <summary>
		/// These integers are wrapped as IntegerAtom, so they can appear directly inside compounds.
		/// </summary>
		public static IntegerAtom One = new IntegerAtom(1);
		public static IntegerAtom Two = new IntegerAtom(2);
		public static IntegerAtom Three = new IntegerAtom(3);
		public static StringAtom EmptyText = new StringAtom("");
		public static Compound CachedListF = null;
		public static Compound CachedRenamedList = null;
		public static Compound CachedCounterList = null;
		public static Compound CachedDrawStyleList = null;
	}
}
