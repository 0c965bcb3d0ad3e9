/*
 * Holds a shared set of parser atoms as public static fields of one class: string atoms for
 * identifiers, member paths and fully qualified VB6 compatibility names, plus a few character and
 * integer atoms. Each field is built once by the static initializer when the type is first used.
 * No field is readonly and the class has no instance state, so every piece of code reads, and can
 * overwrite, the same objects. Many strings are fragments that join into longer strings also
 * defined here, such as a dotted prefix followed by a member name and a suffix. The thirty
 * Compound slots at the end start empty.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.VbUtilFunctions {
    
    
    /// <summary>
    /// Serializable lets instances be serialized, but static fields are not part of an instance's
    /// serialized state and the class has no instance fields, so a serialized instance carries none
    /// of these atoms.
    /// </summary>
    [Serializable]
    public class VbUpgradeAtoms {
        
        /// <summary>
        /// Assigning a new atom to any of these fields changes what every later reader in the
        /// process sees, because each is a plain mutable static.
        /// </summary>
        public static StringAtom VisibleAtom = new StringAtom("Visible");
        
        public static StringAtom DisplayColumnsAtom = new StringAtom("DisplayColumns");
        
        public static StringAtom SplitAtom = new StringAtom("Split");
        
        public static StringAtom SplitsAtom = new StringAtom("Splits");
        
        /// <summary>
        /// The value carries its own leading dot and parentheses, so it attaches straight after a
        /// receiver: "Grid" + ".Columns()" gives "Grid.Columns()".
        /// </summary>
        public static StringAtom ColumnsCallAtom = new StringAtom(".Columns()");
        
        public static StringAtom UnresolvedComboNameAtom = new StringAtom("unresolved-combo-name");
        
        public static StringAtom NameAtom = new StringAtom("Name");
        
        /// <summary>
        /// The value begins and ends with an underscore, so it needs no added separator between two
        /// parts: "Form1" + "_ColumnHeader_" + "3" gives "Form1_ColumnHeader_3".
        /// </summary>
        public static StringAtom ColumnHeaderPrefixAtom = new StringAtom("_ColumnHeader_");
        
        public static StringAtom InitializeColumnKeysAtom = new StringAtom("_InitializeColumnKeys");
        
        /// <summary>
        /// These character atoms cover exactly the distinct letters of "ColumnHeader". 'C' and 'H'
        /// are upper case and the rest are lower case, and char values are compared by case, so 'C'
        /// and 'c' differ.
        /// </summary>
        public static CharacterAtom CharAtomC = new CharacterAtom('C');
        
        public static CharacterAtom CharAtomO = new CharacterAtom('o');
        
        public static CharacterAtom CharAtomL = new CharacterAtom('l');
        
        public static CharacterAtom CharAtomU = new CharacterAtom('u');
        
        public static CharacterAtom CharAtomM = new CharacterAtom('m');
        
        public static CharacterAtom CharAtomN = new CharacterAtom('n');
        
        public static CharacterAtom CharAtomH = new CharacterAtom('H');
        
        public static CharacterAtom CharAtomA = new CharacterAtom('a');
        
        public static CharacterAtom CharAtomD = new CharacterAtom('d');
        
        public static CharacterAtom CharAtomE = new CharacterAtom('e');
        
        public static CharacterAtom CharAtomR = new CharacterAtom('r');
        
        public static StringAtom KeyAtom = new StringAtom("Key");
        
        /// <summary>
        /// This holds the text "0" as a StringAtom. ZeroIntegerAtom holds the number 0 as an
        /// IntegerAtom, so the two are different atom types with different payloads.
        /// </summary>
        public static StringAtom ZeroStringAtom = new StringAtom("0");
        
        public static StringAtom ImageListAtom = new StringAtom("ImageList");
        
        /// <summary>
        /// The C# escape \" stores one double-quote character. Joining ImageIndexAssignAtom, a
        /// value and this atom, as in `ImageIndex = "` + "2" + `"`, spells ImageIndex = "2".
        /// </summary>
        public static StringAtom QuoteAtom = new StringAtom("\"");
        
        public static StringAtom ImageIndexAssignAtom = new StringAtom("ImageIndex = \"");
        
        /// <summary>
        /// IntegerAtom is constructed from a long, which is why these literals carry the L suffix.
        /// </summary>
        public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
        
        public static IntegerAtom TwoAtom = new IntegerAtom(2L);
        
        public static StringAtom KeysShiftAtom = new StringAtom("Keys.Shift");
        
        /// <summary>
        /// The text starts with "System.Windows.Forms", the same text that SystemNamespaceAtom +
        /// "." + WindowsFormsAtom produces.
        /// </summary>
        public static StringAtom ModifierKeysAtom = new StringAtom("System.Windows.Forms.Control.ModifierKeys");
        
        public static StringAtom ButtonAtom = new StringAtom("Button");
        
        public static StringAtom MouseButtonConstantsAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MouseButtonConstants");
        
        /// <summary>
        /// The ScaleMode names share the prefix
        /// "Microsoft.VisualBasic.Compatibility.VB6.ScaleMode." and differ only in the final member
        /// name.
        /// </summary>
        public static StringAtom ScaleModeUserAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.User");
        
        public static StringAtom ScaleModeTwipsAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Twips");
        
        public static StringAtom ScaleModePointsAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Points");
        
        public static StringAtom ScaleModePixelsAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Pixels");
        
        public static StringAtom ScaleModeCharactersAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Characters");
        
        public static StringAtom ScaleModeInchesAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Inches");
        
        public static StringAtom ScaleModeMillimetersAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Millimeters");
        
        public static StringAtom ScaleModeCentimetersAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ScaleMode.Centimeters");
        
        /// <summary>
        /// Unlike Vb6SupportPrefixAtom, this name has no trailing dot, so it stands alone as a type
        /// name rather than a prefix.
        /// </summary>
        public static StringAtom Vb6SupportAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support");
        
        /// <summary>
        /// Each ToPixelsUser name is the Support prefix + ToPixelsUserAtom + an axis word. For
        /// example, "Microsoft.VisualBasic.Compatibility.VB6.Support." + "ToPixelsUser" + "Height"
        /// gives this value.
        /// </summary>
        public static StringAtom ToPixelsUserHeightAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsUserHeight");
        
        public static StringAtom ToPixelsUserWidthAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsUserWidth");
        
        public static StringAtom ToPixelsUserYAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsUserY");
        
        public static StringAtom ToPixelsUserXAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsUserX");
        
        /// <summary>
        /// The FromPixelsUser names follow the same pattern with FromPixelsUserAtom in place of
        /// ToPixelsUserAtom.
        /// </summary>
        public static StringAtom FromPixelsUserHeightAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsUserHeight");
        
        public static StringAtom FromPixelsUserWidthAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsUserWidth");
        
        public static StringAtom FromPixelsUserYAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsUserY");
        
        public static StringAtom FromPixelsUserXAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsUserX");
        
        /// <summary>
        /// This keeps a leading dot, unlike ScaleLeftAtom, so it can be appended directly to an
        /// object name.
        /// </summary>
        public static StringAtom ScaleLeftSuffixAtom = new StringAtom(".ScaleLeft");
        
        public static StringAtom EventAtom = new StringAtom("Event");
        
        /// <summary>
        /// The trailing dot lets a bare member name be appended directly. For example, this +
        /// "ToPixelsUser" + "X" yields the same text as ToPixelsUserXAtom.
        /// </summary>
        public static StringAtom Vb6SupportPrefixAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.");
        
        /// <summary>
        /// "VB~" + "TwipsToPixels" + "Y" gives the same text as VbTwipsToPixelsYAtom, and the same
        /// joining with PixelsToTwipsAtom gives VbPixelsToTwipsYAtom.
        /// </summary>
        public static StringAtom VbTildeAtom = new StringAtom("VB~");
        
        public static StringAtom XAtom = new StringAtom("X");
        
        public static StringAtom YAtom = new StringAtom("Y");
        
        public static StringAtom ConvertToInt32Atom = new StringAtom("System.Convert.ToInt32");
        
        public static StringAtom ToPixelsUserAtom = new StringAtom("ToPixelsUser");
        
        public static StringAtom FromPixelsUserAtom = new StringAtom("FromPixelsUser");
        
        public static StringAtom TwipsToPixelsAtom = new StringAtom("TwipsToPixels");
        
        public static StringAtom ToPixelsAtom = new StringAtom("ToPixels");
        
        public static StringAtom FromPixelsAtom = new StringAtom("FromPixels");
        
        public static StringAtom PixelsToTwipsAtom = new StringAtom("PixelsToTwips");
        
        /// <summary>
        /// This equals ScreenAtom, PrimaryScreenAtom, BoundsAtom and HeightAtom joined by dots.
        /// ScreenWidthPathAtom is the same path ending in WidthAtom.
        /// </summary>
        public static StringAtom ScreenHeightPathAtom = new StringAtom("Screen.PrimaryScreen.Bounds.Height");
        
        public static StringAtom BoundsAtom = new StringAtom("Bounds");
        
        public static StringAtom PrimaryScreenAtom = new StringAtom("PrimaryScreen");
        
        public static StringAtom ScreenAtom = new StringAtom("Screen");
        
        public static StringAtom WindowsFormsAtom = new StringAtom("Windows.Forms");
        
        public static StringAtom SystemNamespaceAtom = new StringAtom("System");
        
        public static StringAtom ScreenWidthPathAtom = new StringAtom("Screen.PrimaryScreen.Bounds.Width");
        
        public static StringAtom VbControlAtom = new StringAtom("vb.Control");
        
        /// <summary>
        /// This is a CharacterAtom, whereas StringUnderscore is a StringAtom with the same single
        /// character, so the two are different atom types.
        /// </summary>
        public static CharacterAtom CharUnderscore = new CharacterAtom('_');
        
        public static StringAtom ClientWidthAtom = new StringAtom("ClientWidth");
        
        public static StringAtom ClientTopAtom = new StringAtom("ClientTop");
        
        public static StringAtom ClientLeftAtom = new StringAtom("ClientLeft");
        
        public static StringAtom ClientHeightAtom = new StringAtom("ClientHeight");
        
        public static StringAtom ScaleTopAtom = new StringAtom("ScaleTop");
        
        public static StringAtom ScaleLeftAtom = new StringAtom("ScaleLeft");
        
        /// <summary>
        /// ZeroIntegerAtom and OneIntegerAtom hold numbers, not text, unlike ZeroStringAtom.
        /// </summary>
        public static IntegerAtom ZeroIntegerAtom = new IntegerAtom(0L);
        
        /// <summary>
        /// DotUnderscoreAtom combines the separator of DotAtom with StringUnderscore in one atom.
        /// </summary>
        public static StringAtom DotUnderscoreAtom = new StringAtom("._");
        
        public static IntegerAtom OneIntegerAtom = new IntegerAtom(1L);
        
        public static StringAtom VbGlobalScreenWidthAtom = new StringAtom("vb.Global.Screen.Width");
        
        public static StringAtom VbGlobalScreenHeightAtom = new StringAtom("vb.Global.Screen.Height");
        
        /// <summary>
        /// The value equals StringUnderscore followed by the text of ZeroStringAtom: "_" + "0"
        /// gives "_0".
        /// </summary>
        public static StringAtom StringUnderscoreZero = new StringAtom("_0");
        
        public static StringAtom StringUnderscore = new StringAtom("_");
        
        public static StringAtom HeightAtom = new StringAtom("Height");
        
        public static StringAtom WidthAtom = new StringAtom("Width");
        
        public static StringAtom TopAtom = new StringAtom("Top");
        
        public static StringAtom LeftAtom = new StringAtom("Left");
        
        /// <summary>
        /// This differs from VbFormTypeAtom only in the case of the letter after the dot, "form"
        /// against "Form", so an ordinal string comparison treats the two as different.
        /// </summary>
        public static StringAtom VbFormAtom = new StringAtom("VB.form");
        
        public static StringAtom ScaleHeightAtom = new StringAtom("ScaleHeight");
        
        public static StringAtom ScaleWidthAtom = new StringAtom("ScaleWidth");
        
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        
        /// <summary>
        /// These Support names have the same prefix as the user-scale ones but omit "User" before
        /// the axis letter: prefix + "FromPixels" + "Y" gives this value.
        /// </summary>
        public static StringAtom FromPixelsYAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsY");
        
        public static StringAtom FromPixelsXAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.FromPixelsX");
        
        public static StringAtom ToPixelsYAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsY");
        
        public static StringAtom ToPixelsXAtom = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ToPixelsX");
        
        /// <summary>
        /// The four VB~ names are the tilde prefix + TwipsToPixelsAtom or PixelsToTwipsAtom + "X"
        /// or "Y".
        /// </summary>
        public static StringAtom VbTwipsToPixelsYAtom = new StringAtom("VB~TwipsToPixelsY");
        
        public static StringAtom VbTwipsToPixelsXAtom = new StringAtom("VB~TwipsToPixelsX");
        
        public static StringAtom VbPixelsToTwipsYAtom = new StringAtom("VB~PixelsToTwipsY");
        
        public static StringAtom VbPixelsToTwipsXAtom = new StringAtom("VB~PixelsToTwipsX");
        
        /// <summary>
        /// ScaleModeAtom is the bare name, which also appears as the segment before the final
        /// member name in each fully qualified ScaleMode string above.
        /// </summary>
        public static StringAtom ScaleModeAtom = new StringAtom("ScaleMode");
        
        public static StringAtom DotAtom = new StringAtom(".");
        
        public static StringAtom UserControlAttributeAtom = new StringAtom("@UserControl");
        
        public static StringAtom VbFormTypeAtom = new StringAtom("VB.Form");
        
        /// <summary>
        /// VbFormTypeAtom and VbMdiFormTypeAtom share the "VB." prefix and differ only in the type
        /// name after it.
        /// </summary>
        public static StringAtom VbMdiFormTypeAtom = new StringAtom("VB.MDIForm");
        
        public static StringAtom EmptyStringAtom = new StringAtom("");
        
        /// <summary>
        /// The thirty Compound slots start as null, and nothing in this class assigns them. Because
        /// they are mutable statics, whatever is stored in one is shared by all code in the
        /// process, and reading a slot before anything is stored yields null.
        /// </summary>
        public static Compound PendingCompound1 = null;
        
        public static Compound PendingCompound2 = null;
        
        public static Compound PendingCompound3 = null;
        
        public static Compound PendingCompound4 = null;
        
        public static Compound PendingCompound5 = null;
        
        public static Compound PendingCompound6 = null;
        
        public static Compound PendingCompound7 = null;
        
        public static Compound PendingCompound8 = null;
        
        public static Compound PendingCompound9 = null;
        
        public static Compound PendingCompound10 = null;
        
        public static Compound PendingCompound11 = null;
        
        public static Compound PendingCompound12 = null;
        
        public static Compound PendingCompound13 = null;
        
        public static Compound PendingCompound14 = null;
        
        public static Compound PendingCompound15 = null;
        
        public static Compound PendingCompound16 = null;
        
        public static Compound PendingCompound17 = null;
        
        public static Compound PendingCompound18 = null;
        
        public static Compound PendingCompound19 = null;
        
        public static Compound PendingCompound20 = null;
        
        public static Compound PendingCompound21 = null;
        
        public static Compound PendingCompound22 = null;
        
        public static Compound PendingCompound23 = null;
        
        public static Compound PendingCompound24 = null;
        
        public static Compound PendingCompound25 = null;
        
        public static Compound PendingCompound26 = null;
        
        public static Compound PendingCompound27 = null;
        
        public static Compound PendingCompound28 = null;
        
        public static Compound PendingCompound29 = null;
        
        public static Compound PendingCompound30 = null;
    }
}
