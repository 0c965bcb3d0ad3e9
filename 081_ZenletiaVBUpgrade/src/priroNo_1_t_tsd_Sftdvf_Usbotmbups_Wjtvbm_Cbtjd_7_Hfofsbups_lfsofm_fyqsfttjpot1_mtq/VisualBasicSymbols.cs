/*
 * Holds shared s-expression atoms as public static fields: string atoms with Visual Basic member,
 * color and type names, integer atoms with character codes, character atoms, and a block of
 * compound slots. The fields are set by static initializers before first use, and none is
 * readonly, so any code can reassign them and every user sees the change.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	/// <summary>
	/// Static fields are not part of an instance's serialized state, so a serialized instance
	/// carries no data.
	/// </summary>
	[System.Serializable]
	public class VisualBasicSymbols
	{
		public VisualBasicSymbols() {}
		/// <summary>
		/// Each name is kept as one whole dotted string, such as "Color.gray", rather than split
		/// into parts.
		/// </summary>
		public static StringAtom
			IsNumericName = new StringAtom("IsNumeric"),
			IsObjectName = new StringAtom("IsObject"),
			GrayColorName = new StringAtom("Color.gray"),
			BlackColorName = new StringAtom("Color.black"),
			BlueColorName = new StringAtom("Color.blue"),
			GreenColorName = new StringAtom("Color.green"),
			CyanColorName = new StringAtom("Color.cyan"),
			RedColorName = new StringAtom("Color.red"),
			MagentaColorName = new StringAtom("Color.magenta"),
			YellowColorName = new StringAtom("Color.yellow"),
			WhiteColorName = new StringAtom("Color.white"),
			DBNullToStringName = new StringAtom("System.DBNull.Value.ToString"),
			DBNullValueName = new StringAtom("System.DBNull.Value"),
			ObjectArrayName = new StringAtom("Object[]");
		public static CharacterAtom
			SuffixSCharacter = new CharacterAtom('s');
		public static StringAtom
			ChrFunctionName = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
		/// <summary>
		/// The codes run in the same order as the constant names and escapes below: 13 lines up
		/// with vbCr and "\\r", down to 0 with vbNullChar and "\\0".
		/// </summary>
		public static IntegerAtom
			CarriageReturnCode = new IntegerAtom(13L),
			FormFeedCode = new IntegerAtom(12L),
			VerticalTabCode = new IntegerAtom(11L),
			LineFeedCode = new IntegerAtom(10L),
			TabCode = new IntegerAtom(9L),
			BackspaceCode = new IntegerAtom(8L),
			NullCode = new IntegerAtom(0L);
		/// <summary>
		/// The '\\' literal is a single backslash character.
		/// </summary>
		public static CharacterAtom
			BackslashCharacter = new CharacterAtom('\\');
		/// <summary>
		/// Each escape literal is two characters, a backslash and a letter or digit; "\\r", for
		/// example, is not a carriage return.
		/// </summary>
		public static StringAtom
			VbCrName = new StringAtom("Microsoft.VisualBasic.Constants.vbCr"),
			CarriageReturnEscape = new StringAtom("\\r"),
			VbFormFeedName = new StringAtom("Microsoft.VisualBasic.Constants.vbFormFeed"),
			FormFeedEscape = new StringAtom("\\f"),
			VbVerticalTabName = new StringAtom("Microsoft.VisualBasic.Constants.vbVerticalTab"),
			VerticalTabEscape = new StringAtom("\\v"),
			VbLfName = new StringAtom("Microsoft.VisualBasic.Constants.vbLf"),
			LineFeedEscape = new StringAtom("\\n"),
			VbTabName = new StringAtom("Microsoft.VisualBasic.Constants.vbTab"),
			TabEscape = new StringAtom("\\t"),
			VbBackName = new StringAtom("Microsoft.VisualBasic.Constants.vbBack"),
			BackspaceEscape = new StringAtom("\\b"),
			VbNullCharName = new StringAtom("Microsoft.VisualBasic.Constants.vbNullChar"),
			NullEscape = new StringAtom("\\0"),
			EmptyStringName = new StringAtom("");
		/// <summary>
		/// All 29 slots start null, and nothing in this class assigns them.
		/// </summary>
		public static Compound
			CompoundSlot01 = null,
			CompoundSlot02 = null,
			CompoundSlot03 = null,
			CompoundSlot04 = null,
			CompoundSlot05 = null,
			CompoundSlot06 = null,
			CompoundSlot07 = null,
			CompoundSlot08 = null,
			CompoundSlot09 = null,
			CompoundSlot10 = null,
			CompoundSlot11 = null,
			CompoundSlot12 = null,
			CompoundSlot13 = null,
			CompoundSlot14 = null,
			CompoundSlot15 = null,
			CompoundSlot16 = null,
			CompoundSlot17 = null,
			CompoundSlot18 = null,
			CompoundSlot19 = null,
			CompoundSlot20 = null,
			CompoundSlot21 = null,
			CompoundSlot22 = null,
			CompoundSlot23 = null,
			CompoundSlot24 = null,
			CompoundSlot25 = null,
			CompoundSlot26 = null,
			CompoundSlot27 = null,
			CompoundSlot28 = null,
			CompoundSlot29 = null;
	}
}
