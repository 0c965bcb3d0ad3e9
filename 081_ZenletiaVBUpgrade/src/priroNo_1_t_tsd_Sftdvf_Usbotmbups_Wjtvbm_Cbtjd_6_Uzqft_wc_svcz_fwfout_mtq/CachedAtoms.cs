/*
 * Keeps a fixed set of parser atoms (string, character and integer values) as public static fields
 * of one partial class, so other code can use one shared instance of each instead of building a
 * new atom for the same text or number. Every atom field is created by its initializer when the
 * class is first initialized, while the eight compound fields start out null. None of the fields
 * is readonly, so any code can replace a shared atom, and every later reader of that field then
 * sees the replacement. Because all members are static, the Serializable attribute does not cover
 * any of this data, since static fields are not part of an instance's serialized state.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq {

    [Serializable]
    public partial class CachedAtoms {
        /// <summary>
        /// Whole-string atoms such as this dot and underscore sit alongside single-character atoms
        /// with the same text further down (DotChar, UnderscoreChar). They are separate objects of
        /// different atom types.
        /// </summary>
        public static StringAtom DotString = new StringAtom ( @"." );
        public static StringAtom UnderscoreString = new StringAtom ( @"_" );
        /// <summary>
        /// The literal ends with a space, and that space is kept as part of the atom's text.
        /// </summary>
        public static StringAtom ErrorCallingFunctionPrefix = new StringAtom ( @">>>Error Calling Function from EventInfo " );
        /// <summary>
        /// This suffix starts with an underscore, unlike the bare VBControlExtenderName on the next
        /// line.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicSuffix = new StringAtom ( @"_VbControlExtender_Intrinsic" );
        /// <summary>
        /// Differs only in letter case from VbControlExtenderTypeName below ("VB" here, "Vb"
        /// there), so a case-sensitive comparison treats the two as different text.
        /// </summary>
        public static StringAtom VBControlExtenderName = new StringAtom ( @"VBControlExtender" );
        public static StringAtom ControlName = new StringAtom ( @"Control" );
        public static StringAtom VbFormTypeName = new StringAtom ( @"VB.Form" );
        public static StringAtom WebClassTypeName = new StringAtom ( @"WebClassLibrary.WebClass" );
        public static StringAtom IndexName = new StringAtom ( @"Index" );
        public static StringAtom KeyDownEvent = new StringAtom ( @"KeyDown" );
        public static StringAtom KeyUpEvent = new StringAtom ( @"KeyUp" );
        public static StringAtom KeyPressEvent = new StringAtom ( @"KeyPress" );
        public static StringAtom MouseMoveEvent = new StringAtom ( @"MouseMove" );
        public static StringAtom MouseDownEvent = new StringAtom ( @"MouseDown" );
        public static StringAtom MouseUpEvent = new StringAtom ( @"MouseUp" );
        /// <summary>
        /// Single letters are held as CharacterAtom instances, one field per letter and case.
        /// Lowercase and uppercase forms of the same letter, such as d and D, are separate fields
        /// holding different characters.
        /// </summary>
        public static CharacterAtom LowercaseD = new CharacterAtom ( 'd' );
        public static CharacterAtom UppercaseB = new CharacterAtom ( 'B' );
        public static CharacterAtom UppercaseV = new CharacterAtom ( 'V' );
        public static CharacterAtom UppercaseR = new CharacterAtom ( 'R' );
        public static CharacterAtom UppercaseT = new CharacterAtom ( 'T' );
        public static CharacterAtom UppercaseL = new CharacterAtom ( 'L' );
        public static StringAtom MatchCaseKeyword = new StringAtom ( @"match-case!" );
        public static StringAtom VbControlExtenderTypeName = new StringAtom ( @"VbControlExtender" );
        public static StringAtom VbPrefix = new StringAtom ( @"vb" );
        public static CharacterAtom TildeChar = new CharacterAtom ( '~' );
        public static CharacterAtom LowercaseV = new CharacterAtom ( 'v' );
        public static CharacterAtom LowercaseI = new CharacterAtom ( 'i' );
        public static CharacterAtom LowercaseU = new CharacterAtom ( 'u' );
        public static CharacterAtom AtChar = new CharacterAtom ( '@' );
        public static CharacterAtom UppercaseA = new CharacterAtom ( 'A' );
        public static CharacterAtom LowercaseY = new CharacterAtom ( 'y' );
        public static StringAtom TerminateEvent = new StringAtom ( @"Terminate" );
        public static StringAtom InitializeEvent = new StringAtom ( @"Initialize" );
        public static CharacterAtom CloseBracketChar = new CharacterAtom ( ']' );
        public static CharacterAtom OpenBracketChar = new CharacterAtom ( '[' );
        public static StringAtom WebClassName = new StringAtom ( @"WebClass" );
        public static CharacterAtom UppercaseW = new CharacterAtom ( 'W' );
        public static CharacterAtom LowercaseB = new CharacterAtom ( 'b' );
        public static CharacterAtom LowercaseC = new CharacterAtom ( 'c' );
        public static CharacterAtom LowercaseA = new CharacterAtom ( 'a' );
        public static StringAtom BracketedUserControl = new StringAtom ( @"[UserControl]" );
        public static StringAtom MdiFormName = new StringAtom ( @"MDIForm" );
        public static CharacterAtom UppercaseM = new CharacterAtom ( 'M' );
        public static CharacterAtom UppercaseD = new CharacterAtom ( 'D' );
        public static CharacterAtom UppercaseI = new CharacterAtom ( 'I' );
        public static StringAtom FormName = new StringAtom ( @"Form" );
        public static CharacterAtom UppercaseF = new CharacterAtom ( 'F' );
        public static CharacterAtom LowercaseM = new CharacterAtom ( 'm' );
        public static CharacterAtom UnderscoreChar = new CharacterAtom ( '_' );
        /// <summary>
        /// Three spellings of this word are cached: plain here, bracketed in BracketedUserControl,
        /// and prefixed with @ in UserControlTag. Each is its own atom with distinct text.
        /// </summary>
        public static StringAtom UserControlName = new StringAtom ( @"UserControl" );
        public static StringAtom UserControlTag = new StringAtom ( @"@UserControl" );
        /// <summary>
        /// Integer atoms are shared the same way as the text atoms. Together with WildcardAtom
        /// below, this gives cached atoms for -1, 0 and 1.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom ( -1 );
        public static IntegerAtom Zero = new IntegerAtom ( 0 );
        public static StringAtom VbUserControlTypeName = new StringAtom ( @"VB.UserControl" );
        public static CharacterAtom LowercaseL = new CharacterAtom ( 'l' );
        public static CharacterAtom LowercaseT = new CharacterAtom ( 't' );
        public static CharacterAtom LowercaseN = new CharacterAtom ( 'n' );
        public static CharacterAtom LowercaseO = new CharacterAtom ( 'o' );
        public static CharacterAtom UppercaseC = new CharacterAtom ( 'C' );
        public static CharacterAtom LowercaseR = new CharacterAtom ( 'r' );
        public static CharacterAtom LowercaseE = new CharacterAtom ( 'e' );
        public static CharacterAtom LowercaseS = new CharacterAtom ( 's' );
        public static CharacterAtom UppercaseU = new CharacterAtom ( 'U' );
        public static CharacterAtom DotChar = new CharacterAtom ( '.' );
        public static StringAtom PropertyBagSuffix = new StringAtom ( @"_PropertyBag" );
        public static StringAtom PropertyBagName = new StringAtom ( @"PropertyBag" );
        public static StringAtom SeparatorKeyword = new StringAtom ( @"@ControlArray" );
        /// <summary>
        /// Holds the integer 1, the third shared integer after MinusOne and Zero.
        /// </summary>
        public static IntegerAtom WildcardAtom = new IntegerAtom ( 1 );
        public static StringAtom EmptyString = new StringAtom ( @"" );
        /// <summary>
        /// These compound fields have no value of their own and stay null until some code assigns
        /// them. Any reader has to handle null before that happens.
        /// </summary>
        public static Compound CachedCompound1 = null;
        public static Compound CachedCompound2 = null;
        public static Compound CachedCompound3 = null;
        public static Compound CachedCompound4 = null;
        public static Compound CachedCompound5 = null;
        public static Compound CachedCompound6 = null;
        public static Compound CachedCompound7 = null;
        public static Compound CachedCompound8 = null;
    }

}
