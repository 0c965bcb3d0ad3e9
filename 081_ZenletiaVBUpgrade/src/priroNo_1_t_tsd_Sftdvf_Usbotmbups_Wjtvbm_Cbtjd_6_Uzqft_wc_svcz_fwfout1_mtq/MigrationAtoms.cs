#pragma warning disable 114
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
    /// <summary>
    /// Marks the type for runtime serialization, but static fields are never part of an instance's
    /// serialized data, and this class has no instance fields, so a serialized instance carries no
    /// values.
    /// </summary>
    [System.Serializable]
    public class MigrationAtoms
    {
        /// <summary>
        /// Does nothing, since every member is static; creating an instance gives no access to
        /// anything that the type name alone does not.
        /// </summary>
        public MigrationAtoms()
        {
        }
        /// <summary>
        /// Fields are public and not readonly, so any code can swap an atom for another object and
        /// every later reader sees the swap. This text ends in a colon with no trailing space,
        /// unlike the other message prefixes here.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecomposeEventReferenceError=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Couldn't decompose-event-reference for:");
        /// <summary>
        /// The (System.Int64) cast makes 2050 a long, so the constructor that takes a long gets the
        /// value.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom EventMigrationCode=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((System.Int64) 2050);
        /// <summary>
        /// Ends with a space, so text appended after it stays separated from the message.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventInvokeError=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@">>>Error Calling Function from EventInfo ");
        /// <summary>
        /// Each CharacterAtom below wraps exactly one char, and case is kept, so CharUpperB and a
        /// lower-case b atom would differ.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperB=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('B');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerS=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerT=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerD=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerO=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerL=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharLowerE=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        /// <summary>
        /// Holds a punctuation char rather than a letter, like CharAtSign and CharDot below.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharTilde=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('~');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperV=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('V');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperI=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('I');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperU=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('U');
        /// <summary>
        /// The same '@' char begins the text of ControlArrayMarker, but the two are separate atoms
        /// of different types.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharAtSign=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('@');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperC=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperN=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('N');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperT=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('T');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperO=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('O');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperL=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('L');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperR=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('R');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperA=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUpperY=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('Y');
        /// <summary>
        /// CharDot holds the '.' that separates the prefix from the name in VbFormTypeName and the
        /// other dotted names below.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharDot=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        /// <summary>
        /// Starts as null, and nothing in this class assigns it; the same holds for CompoundCacheB
        /// through CompoundCacheE, so any value in them comes from code outside this class.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCacheA=  null;
        /// <summary>
        /// A string atom whose text starts with '@'. It is not built from CharAtSign.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayMarker=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"@ControlArray");
        /// <summary>
        /// Ends with a colon and a space, so appended detail reads as a label followed by a value,
        /// as with DecomposeReferenceInstanceError.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedArgumentsError=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Unexpected arguments received at map-call-event: ");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCacheB=  null;
        /// <summary>
        /// UnresolvedEventIdName and UnresolvedItemIdName differ only in their middle word.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedEventIdName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UnresolvedEventId");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedItemIdName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UnresolvedItemId");
        /// <summary>
        /// Three characters, ending in a colon, so appended text follows the colon with no space.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdPrefix=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"id:");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecomposeReferenceInstanceError=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Error: decompose-event-reference-2 function Instance: ");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"EventArgs");
        /// <summary>
        /// Holds the fully qualified name of the .NET Array.IndexOf method as plain text; storing
        /// it calls nothing.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayIndexOfName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Array.IndexOf");
        /// <summary>
        /// Ends with two hyphens and no space, so a suffix joins it directly.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnknownPrefix=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Unknown--");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Index");
        /// <summary>
        /// ReadPropertiesName and WritePropertiesName hold member names as plain strings, matched
        /// by text rather than by reflection.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadPropertiesName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadProperties");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WritePropertiesName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"WriteProperties");
        /// <summary>
        /// Uses an upper-case prefix; LowerVbFormName holds the same name with a lower-case prefix.
        /// The two are distinct strings, so a case-sensitive comparison would not treat them as
        /// equal.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormTypeName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB.Form");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserControlTypeName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB.UserControl");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreText=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_");
        /// <summary>
        /// One complete message with no trailing separator, unlike the prefixes above that expect
        /// appended text.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RubyEventMigrationError=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Error in RUBYEventMigrationFon-NotDefined, invalid Expression received as parameter");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UserControl");
        /// <summary>
        /// Ends with an exclamation mark, which is part of the string's text.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarker=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"match-case!");
        /// <summary>
        /// LowerVbFormName, LowerVbMdiFormName and LowerVbUserControlName are the lower-prefix
        /// forms. Only VbFormTypeName and VbUserControlTypeName have upper-prefix counterparts
        /// here; there is none for MDIForm.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerVbFormName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Form");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerVbMdiFormName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.MDIForm");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerVbUserControlName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.UserControl");
        /// <summary>
        /// MdiFormName, FormName and UserControlName hold the bare type names with no dotted
        /// prefix.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MDIForm");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Form");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCacheE=  null;
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCacheD=  null;
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCacheC=  null;
        /// <summary>
        /// Holds the same '_' as UnderscoreText, but as a CharacterAtom rather than a StringAtom,
        /// so the two are different atom types.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharUnderscore=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText=  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
    }
}
