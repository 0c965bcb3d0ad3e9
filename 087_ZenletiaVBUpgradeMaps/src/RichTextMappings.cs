/*
 * Builds a set of shared s-expression atoms once, when the type initializes, and declares 154
 * compound slots that start out null. The string atoms spell Windows Forms type, member and enum
 * names, both bare and fully qualified, along with rtf-prefixed names, lower-case variants and a
 * few all-upper-case keys. The six integer atoms hold small long values. Every field is public and
 * static, so all code shares one copy, and the empty instance constructor adds no state. No field
 * is readonly, so any code can replace an atom or fill a slot, and every later reader sees the
 * change.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// .NET serialization covers instance fields, and this class declares only static ones. A
    /// serialized instance therefore carries none of the atoms or compound slots, and deserializing
    /// one brings none of them back.
    /// </summary>
    [Serializable]
    public class RichTextMappings
    {
        /// <summary>
        /// Nothing is set here because the class has no instance fields. Reaching any static field
        /// runs the same static initialization whether or not an instance was ever created, so
        /// constructing one is never needed to use the atoms.
        /// </summary>
        public RichTextMappings()
        {
        }

        /// <summary>
        /// CompoundMap001 opens a run of 154 compound slots, numbered 001 to 154 with zero padding
        /// so that the names sort in numeric order. Each slot starts null, and nothing in this
        /// class assigns one. A caller that reads a slot before other code fills it gets null, and
        /// calling a member on it throws NullReferenceException. Each slot is public, static and
        /// writable, so a value set anywhere is seen by every later reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap001 = null;
        /// <summary>
        /// The explicit null is the default a static reference field already has, so dropping it
        /// would not change behaviour. A real initializer here would be different. Static
        /// initializers run in declaration order, so an expression here that read an atom such as
        /// BoldName would see null, because all the atoms are declared after the 154 slots.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap011 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap034 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap039 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap048 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap050 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap068 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap083 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap088 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap136 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap153 = null;
        /// <summary>
        /// CompoundMap154 is the last slot. A new slot needs its own field with the next number,
        /// CompoundMap155. Like the others, it would be null until assigned, and if it were
        /// declared before the atoms its initializer would again run ahead of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap154 = null;
        /// <summary>
        /// Every atom from here to the end is built exactly once, by the type's static
        /// initialization. The runtime runs that initialization on a single thread before the
        /// fields are used, in the order written. Each field then holds one shared instance, so all
        /// code that reads UpToName gets the same object, whatever StringAtom's own equality rules
        /// are.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpToName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpTo");
        /// <summary>
        /// VisibleName, like most atoms that follow, holds a short name with no namespace, while
        /// others hold a fully qualified Windows Forms name. The text is stored exactly as written,
        /// so a typo or case change here changes the value for every reader at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        /// <summary>
        /// Only the None and Reverse members of RichTextBoxFinds appear here in qualified form. The
        /// other qualified Finds members come near the end as FindsNoHighlightName,
        /// FindsMatchCaseName and FindsWholeWordName, next to the bare qualified type in
        /// FindsTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxFindsNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds.None");
        /// <summary>
        /// Reverse appears only in this qualified form. NoHighlight and MatchCase, by contrast,
        /// each also have a short name, an rtf-prefixed name and an integer atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxFindsReverseValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds.Reverse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Span");
        /// <summary>
        /// SelPrintName holds SelPrint, while UnusedSelPrintName further down holds the longer text
        /// UnusedSelPrint. One string contains the other, but they are two atoms, so swapping the
        /// fields changes the text any user sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelPrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelPrint");
        /// <summary>
        /// SaveFileName and LoadFileName, much further down, both hold short method names without a
        /// namespace or a dot, and they do not depend on each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlainTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlainText");
        /// <summary>
        /// Short names are declared in pairs here: rtfText next to PlainText, and rtfRTF next to
        /// RichText. The fully qualified RichTextBoxStreamType members are declared separately near
        /// the end as StreamTypePlainTextName and StreamTypeRichTextName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RichText");
        /// <summary>
        /// This atom holds the bare type name, while StreamTypeName near the end holds the
        /// qualified one. WindowsFormsNamespaceName, a dot and this text, joined in that order,
        /// give exactly System.Windows.Forms.RichTextBoxStreamType, the text of StreamTypeName. The
        /// two remain separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxStreamTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RichTextBoxStreamType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfRtfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfRTF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLineFromCharIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLineFromCharIndex");
        /// <summary>
        /// The text keeps its hyphen and trailing exclamation mark. It is a separate atom from
        /// MatchCaseName and RtfMatchCaseName below, and none of the three texts equals another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseBangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToCharArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
        /// <summary>
        /// NoHighlightName, RtfNoHighlightName and NoHighlightValue form one group: the bare text,
        /// the same text with a lower-case rtf prefix, and an integer. MatchCase, a few lines
        /// below, follows the same three-part pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoHighlightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoHighlight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfNoHighlightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfNoHighlight");
        /// <summary>
        /// The integer atoms are written as long literals, shown by the L suffix. They come in
        /// groups with string atoms: NoHighlight here with 8, then MatchCase with 4, and further
        /// down Vertical with 2, None with 0, Horizontal with 1 and Both with 3.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoHighlightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MatchCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfMatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfMatchCase");
        /// <summary>
        /// The values 4 and 8 share no set bit, so OR-ing MatchCaseValue and NoHighlightValue gives
        /// 12, and either value can be tested back out of it with AND.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MatchCaseValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WholeWordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WholeWord");
        /// <summary>
        /// This is the bare type name. FindsTypeName near the end holds
        /// System.Windows.Forms.RichTextBoxFinds, which is WindowsFormsNamespaceName on the next
        /// line, then a dot, then this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxFindsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RichTextBoxFinds");
        /// <summary>
        /// The whole dotted namespace is one atom. The same text can be built from SystemName and
        /// WindowsFormsName further down: System, a dot, then Windows.Forms gives
        /// System.Windows.Forms. The three remain separate objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfWholeWordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfWholeWord");
        /// <summary>
        /// UnusedSelPrint contains SelPrint but is a different string from SelPrintName. The two
        /// are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnusedSelPrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnusedSelPrint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelUnderlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelUnderline");
        /// <summary>
        /// underline begins a set of lower-case atoms that each sit near a capitalized relative:
        /// underline, strikeout, italic, size, name and bold. The paired texts differ at least in
        /// case, so each pair is two distinct strings, and under a case-sensitive comparison
        /// neither stands in for the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("underline");
        /// <summary>
        /// The text contains a dot, so it is one atom naming a member path, not two atoms. Its
        /// first part equals SelectionFontName further down, but changing one field does not change
        /// the other. HandleToInt32Name uses the same dotted form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionFontUnderlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionFont.Underline");
        /// <summary>
        /// SelTabs, SelTabCount, Length and SelectionTabs are declared together as four short
        /// names. Length is the only one without a Sel or Selection prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelTabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelTabs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelTabCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelTabCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionTabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionTabs");
        /// <summary>
        /// SelStrikeThru is followed by strikeout and Strikeout, two texts that differ only in the
        /// case of their first letter. StrikeoutLowerName and StrikeoutName keep them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStrikeThruName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStrikeThru");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("strikeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Strikeout");
        /// <summary>
        /// The short names from here to SelectionHangingIndentName mix two prefixes, Sel as in
        /// SelRTF and SelItalic, and Selection as in SelectionStart and SelectionLength. Case
        /// inside each text matters: SelRTF ends in upper-case RTF, while SelectedRtf ends in Rtf.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelRtfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelRTF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedRtfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedRtf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRightIndentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRightIndent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionProtectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionProtected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        /// <summary>
        /// SelItalic, italic and Italic form the same kind of run as the strikeout pair above. The
        /// last two differ only in their first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelItalicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelItalic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("italic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Italic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionIndentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionIndent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionHangingIndentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionHangingIndent");
        /// <summary>
        /// SelFontSize is followed by size and SizeInPoints. SizeInPoints is a longer text, not the
        /// capitalized form of size, so all three are independent strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelFontSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelFontSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeInPointsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeInPoints");
        /// <summary>
        /// SelFontName is followed by name and Name, which, unlike size and SizeInPoints, do differ
        /// only in the case of the first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelFontNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelFontName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionColor");
        /// <summary>
        /// This is the only qualified name in the class outside System.Windows.Forms; its dotted
        /// path goes into System.Drawing instead. It is declared right after SelectionColorName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorTranslatorToOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionCharOffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionCharOffset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionBulletName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionBullet");
        /// <summary>
        /// SelBold and bold come first, and the capitalized Bold follows three lines later, after
        /// ChangeName and FontHelperName. The declaration order of the atoms has no effect other
        /// than the order in which they are built.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelBoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelBold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bold");
        /// <summary>
        /// SelectionFontName holds SelectionFont, which is also the part before the dot in
        /// SelectionFontUnderlineName. The two are separate atoms, so renaming one does not rename
        /// the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionFont");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionAlignment");
        /// <summary>
        /// The Vertical group runs to BothValue. It holds four integer atoms, 2, 0, 1 and 3, each
        /// declared after an rtf-prefixed name. In these lines only Vertical and Horizontal also
        /// get a plain-name atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Vertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfVerticalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfVertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom VerticalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        /// <summary>
        /// The bare texts None and Both are not declared in these lines. They are NoneName and
        /// BothName further down, next to the drag names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfNone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Horizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfHorizontalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfHorizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HorizontalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfBothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfBoth");
        /// <summary>
        /// The value 3 equals 1 OR 2, the OR of HorizontalValue and VerticalValue, and NoneValue is
        /// 0 with no bits set. The four values 0 to 3 are all distinct, so no two of these groups
        /// hold the same integer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BothValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightMarginName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightMargin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        /// <summary>
        /// Every OLE-related text from here to OleDragName writes OLE in capitals, while the field
        /// names write Ole. The field name never changes the stored string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleObjectsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEObjects");
        /// <summary>
        /// Three drop texts, None, Manual and Automatic, are followed by OLEDropMode. Two drag
        /// texts, Manual and Automatic, are followed by OLEDragMode. Each of these option texts
        /// starts with rtf, and the mode texts do not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfOleDropNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfOLEDropNone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfOleDropManualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfOLEDropManual");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfOleDropAutomaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfOLEDropAutomatic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfOleDragManualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfOLEDragManual");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfOleDragAutomaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfOLEDragAutomatic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDrag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultilineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Multiline");
        /// <summary>
        /// CursorName holds the short text Cursor, while CursorTypeName further down holds the
        /// qualified System.Windows.Forms.Cursor. They are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HideSelectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HideSelection");
        /// <summary>
        /// The case is kept as written, a lower-case h followed by an upper-case W.
        /// HandleToInt32Name on the next line is a single dotted-path atom, not two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HWndName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWnd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// LoadFileName and FileNameName are declared together. FileName is a text of its own and
        /// is not derived from LoadFile.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
        /// <summary>
        /// DragMode has no OLE prefix, so it is distinct from the OLEDragMode text above, even
        /// though OLEDragMode ends with the same letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        /// <summary>
        /// BothName and NoneName hold the bare texts that rtfBoth and rtfNone extend with a prefix.
        /// Several qualified names near the end use the same final word, for example
        /// RichTextBoxScrollBars.Both, BorderStyle.None and RichTextBoxFinds.None.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
        /// <summary>
        /// SystemName, WindowsFormsName and this text, joined with dots, give
        /// System.Windows.Forms.RichTextBoxScrollBars, exactly the text of ScrollBarsTypeName near
        /// the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxScrollBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RichTextBoxScrollBars");
        /// <summary>
        /// This text contains an inner dot and has no System prefix. WindowsFormsNamespaceName is
        /// the separate, fully prefixed atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows.Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        /// <summary>
        /// ScrollBarsName holds the short text ScrollBars. The qualified RichTextBoxScrollBars
        /// members are declared near the end, and DisableNoScroll on the next line is an unrelated
        /// short name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisableNoScrollName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisableNoScroll");
        /// <summary>
        /// Five short names beginning with Data run to DataChangedName. CausesValidationName
        /// follows without that prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
        /// <summary>
        /// Both atoms with the VB~ prefix keep the tilde as part of the text. They sit on either
        /// side of BulletIndentName, and their texts differ only in the order of the words around
        /// To.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BulletIndentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BulletIndent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PixelsToTwipsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsX");
        /// <summary>
        /// BorderStyleConstants, BorderStyle and the qualified System.Windows.Forms.BorderStyle in
        /// BorderStyleTypeName are three different strings. The qualified one is declared far
        /// below, after the TYPEMAPS and INHERITANCE keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyleConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RichTextLib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoVerbMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoVerbMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AboutBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox");
        /// <summary>
        /// TextRTF, rtfText and SelRTF place the letters RTF or rtf in different positions and
        /// cases. Each is its own string, so TextRTF does not equal RtfTextName's rtfText despite
        /// the shared words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextRtfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextRTF");
        /// <summary>
        /// DEFAULTPROPERTIES is one of five all-upper-case texts, with VB6ACTIVEXTOINTRINSIC,
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC. Under a case-sensitive comparison they
        /// differ from any mixed-case spelling of the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// This holds the qualified type name, made of WindowsFormsNamespaceName's text, a dot and
        /// RichTextBox. No other atom here holds the bare RichTextBox text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RichTextBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBox");
        /// <summary>
        /// VBControlExtender writes VB in capitals, while VbControlExtenderIntrinsicName near the
        /// end writes Vb and adds underscores. The two texts are distinct in case as well as
        /// length.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender");
        /// <summary>
        /// This text is ACTIVEXTOINTRINSIC, the text of ActiveXToIntrinsicName near the end, with
        /// VB6 in front. The two are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB6ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// There are fourteen qualified Cursors members, from UpArrow down to Arrow. Each is a
        /// complete dotted path under System.Windows.Forms.Cursors, so none of them depends on
        /// WindowsFormsNamespaceName or CursorTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsUpArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsSizeWEName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsSizeNWSEName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsSizeNSName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsSizeNESWName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsSizeAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsNoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsIBeamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsWaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsCrossName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsHelpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsAppStartingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        /// <summary>
        /// rtfCustom sits between the Cursors members and the qualified Cursor type. It is a short
        /// rtf-prefixed text, not a qualified path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RtfCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rtfCustom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// The three HorizontalAlignment members are declared in the order Right, Left, Center,
        /// followed by the bare qualified type. Declaration order only decides the order in which
        /// they are built.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// PlainText and RichText appear here qualified, followed by the qualified type. The short
        /// PlainText and RichText atoms near the top are separate objects with shorter text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamTypePlainTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxStreamType.PlainText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamTypeRichTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxStreamType.RichText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxStreamType");
        /// <summary>
        /// NoHighlight, MatchCase and WholeWord appear here qualified, followed by the qualified
        /// type. None and Reverse in qualified form are near the top as RichTextBoxFindsNoneValue
        /// and RichTextBoxFindsReverseValue.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindsNoHighlightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds.NoHighlight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindsMatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds.MatchCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindsWholeWordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds.WholeWord");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxFinds");
        /// <summary>
        /// The four qualified ScrollBars members are listed as Vertical, None, Horizontal, Both.
        /// That is the same order as the integer groups above, whose values are 2, 0, 1 and 3.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsVerticalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Vertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxScrollBars.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsHorizontalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Horizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsBothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RichTextBoxScrollBars");
        /// <summary>
        /// FixedSingle, Fixed3D and None are declared here. The qualified BorderStyle type follows
        /// later as BorderStyleTypeName, after TYPEMAPS, the intrinsic name and INHERITANCE.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// TYPEMAPS is an all-upper-case key, like INHERITANCE and ACTIVEXTOINTRINSIC below, and it
        /// is distinct from any mixed-case spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The text begins with an underscore and joins its words with underscores. It is separate
        /// from VBControlExtenderName, whose VB is in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE is an all-upper-case key like TYPEMAPS. It is built in the same single pass
        /// as every other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// ACTIVEXTOINTRINSIC is the shorter form of the text in Vb6ActiveXToIntrinsicName, which
        /// adds a VB6 prefix. The two atoms are independent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// EmptyName is the last field initialized, so it exists only after every earlier atom has
        /// been built.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
