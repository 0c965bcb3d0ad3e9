/*
 * Holds the fixed character, string and integer atoms, plus nine compound slots, that splitter
 * migration rule code can refer to by field name instead of building new atoms. Every member is
 * public and static, and the class only supplies values without reading or combining any of them.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
	/// <summary>
	/// Serializing an instance carries no data, because every field is static and static fields are
	/// not part of an object's serialized state.
	/// </summary>
	[Serializable]
	public class SplitterLiterals {
		/// <summary>
		/// Character atoms are built from numeric code points, so the field name is the readable
		/// handle. The fields are not readonly, so assigning one replaces it for every reader in
		/// the process.
		/// </summary>
		public static CharacterAtom DotChar = new CharacterAtom((char)(46));
		public static CharacterAtom UpperPChar = new CharacterAtom((char)(80));
		public static CharacterAtom LetterAChar = new CharacterAtom((char)(97));
		public static CharacterAtom LetterNChar = new CharacterAtom((char)(110));
		public static CharacterAtom LetterLChar = new CharacterAtom((char)(108));
		public static StringAtom AddText = new StringAtom("Add");
		public static StringAtom ControlsText = new StringAtom("Controls");
		public static StringAtom MeText = new StringAtom("Me");
		/// <summary>
		/// This fully qualified type name begins with SystemText and WindowsFormsText joined by a
		/// dot.
		/// </summary>
		public static StringAtom SplitterPanelTypeName = new StringAtom("System.Windows.Forms.SplitterPanel");
		public static StringAtom AutosizeText = new StringAtom("Autosize");
		public static StringAtom BorderStyleText = new StringAtom("BorderStyle");
		public static StringAtom InnerSplitterText = new StringAtom("InnerSplitter");
		public static CharacterAtom UpperIChar = new CharacterAtom((char)(73));
		public static CharacterAtom LetterTChar = new CharacterAtom((char)(116));
		public static CharacterAtom LetterEChar = new CharacterAtom((char)(101));
		public static CharacterAtom LetterMChar = new CharacterAtom((char)(109));
		public static CharacterAtom OpenParenChar = new CharacterAtom((char)(40));
		public static CharacterAtom CloseParenChar = new CharacterAtom((char)(41));
		public static StringAtom OrientationText = new StringAtom("Orientation");
		public static StringAtom PanesText = new StringAtom("Panes");
		/// <summary>
		/// This text is SplitterText, then a dot, then SplitterText again, so if the type name
		/// changes, both fields must be updated together.
		/// </summary>
		public static StringAtom SplitterTypeName = new StringAtom("SSSplitter.SSSplitter");
		public static StringAtom TopText = new StringAtom("Top");
		public static StringAtom LeftText = new StringAtom("Left");
		/// <summary>
		/// Integer atoms are given long values, and each cast fixes the constant's type at the
		/// call.
		/// </summary>
		public static IntegerAtom ThirtyInt = new IntegerAtom((long)(30));
		public static IntegerAtom OneInt = new IntegerAtom((long)(1));
		public static IntegerAtom TwoInt = new IntegerAtom((long)(2));
		public static StringAtom FillText = new StringAtom("Fill");
		public static StringAtom DockStyleText = new StringAtom("DockStyle");
		public static StringAtom WindowsFormsText = new StringAtom("Windows.Forms");
		public static StringAtom SystemText = new StringAtom("System");
		public static StringAtom DockText = new StringAtom("Dock");
		public static StringAtom PaneText = new StringAtom("Pane");
		public static StringAtom SplitterText = new StringAtom("SSSplitter");
		/// <summary>
		/// The leading dot is part of the text, so appending it to a name gives a dotted path
		/// without a separate dot atom.
		/// </summary>
		public static StringAtom PanelSuffixText = new StringAtom(".Panel");
		public static IntegerAtom SixtyInt = new IntegerAtom((long)(60));
		public static StringAtom WidthText = new StringAtom("Width");
		public static StringAtom EmptyText = new StringAtom("");
		/// <summary>
		/// The nine compound slots start as null and nothing in this class assigns them, so any
		/// reader must handle null until other code stores a compound.
		/// </summary>
		public static Compound CompoundCache1 = null;
		public static Compound CompoundCache2 = null;
		public static Compound CompoundCache3 = null;
		public static Compound CompoundCache4 = null;
		public static Compound CompoundCache5 = null;
		public static Compound CompoundCache6 = null;
		public static Compound CompoundCache7 = null;
		public static Compound CompoundCache8 = null;
		public static Compound CompoundCache9 = null;
	}
}
