/*
 * Holds a flat table of shared s-expression atoms built from Visual Basic 6 form and control
 * vocabulary. The string atoms carry bare member names, qualified keys such as vb.Control.Top and
 * ~virtual.Controls.Add, fully qualified .NET names and VB6 constant names. The rest are character
 * atoms for the ten decimal digits, two integer atoms and a run of Compound fields that start as
 * null. Every value lives in a public static field, built once by its initializer when the type is
 * initialized and then shared by every reader in the process. No member of the class reads or
 * combines these fields, so all behaviour comes from code that refers to them by name. No call
 * order is needed: no initializer references another field, so their textual order does not change
 * any value.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    /// <summary>
    /// Marks the type as serializable, but serializing an object covers only its instance fields.
    /// This class has none, so a serialized instance carries no data and none of the static atoms
    /// below travel with it.
    /// </summary>
    [Serializable]
    public class ControlNameTable
    {
        /// <summary>
        /// Empty constructor. The class has no instance state and every atom is read through the
        /// type name, so an instance is never needed to reach the values.
        /// </summary>
        public ControlNameTable()
        {
        }

        /// <summary>
        /// Atom holding the fully qualified reflection call
        /// System.Reflection.Assembly.GetExecutingAssembly as one string; the dots are part of the
        /// text, not separators between atoms. Like every field here it is public static and not
        /// readonly. One shared copy exists per application domain, and an assignment anywhere
        /// replaces it for all readers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetExecutingAssemblyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Reflection.Assembly.GetExecutingAssembly");
        /// <summary>
        /// First of the Compound fields initialized to null. Nothing in this class assigns any of
        /// them, so a reader gets null until some other code stores a compound. Callers must check
        /// for null or be sure that assignment has already run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound01 = null;
        /// <summary>
        /// Bare method name Add, followed by its key atom with the ~virtual.Controls. prefix. The
        /// same short-name-then-key layout recurs for Remove, Item and Count, and many of the
        /// vb.Control. keys further down follow it too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Add");
        /// <summary>
        /// The leading tilde and the word virtual belong to the literal, so the atom stores the
        /// whole string ~virtual.Controls.Add unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualControlsAddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"~virtual.Controls.Add");
        /// <summary>
        /// Two more null Compound fields. Their numeric suffixes do not follow declaration order:
        /// UnsetCompound14 sits before 12 and 13, and 15 to 17 come after 18 to 29. The suffix
        /// therefore says nothing about position in the file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound03 = null;
        /// <summary>
        /// RemoveAt and RemoveByKey are separate atoms from Remove below. Each holds exactly its
        /// own name, so matching on one will not match the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveByKeyMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RemoveByKey");
        /// <summary>
        /// Controls.Remove has no ~virtual. prefix here, while VirtualControlsRemoveKey two lines
        /// down carries one. The two atoms hold different strings and stay distinct.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsRemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Controls.Remove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Remove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualControlsRemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"~virtual.Controls.Remove");
        /// <summary>
        /// The trailing exclamation mark is part of the atom text, so the stored string is
        /// match-case! with the mark included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Controls.Item");
        /// <summary>
        /// Ten character atoms, one per decimal digit, declared from '9' down to '0'. Each wraps a
        /// single char rather than a string or an integer. The descending order has no effect on
        /// the values, because no initializer reads another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit9Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('9');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('8');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('7');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit6Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('6');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit5Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('5');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit4Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('4');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit3Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('3');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit2Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('2');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit1Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('1');
        /// <summary>
        /// Character atom for '0'. ZeroIntegerAtom further down holds the integer 0 instead, and
        /// the two are different atom types even though they show the same digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Digit0Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('0');
        /// <summary>
        /// Name atom for ContainerHelper. ControlHelperName further down is a different string
        /// whose first word differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ContainerHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound06 = null;
        /// <summary>
        /// Controls and Item are stored here as two bare names. ControlsItemKey above holds the
        /// joined text Controls.Item, and VirtualControlsItemKey just below adds the ~virtual.
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Controls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualControlsItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"~virtual.Controls.Item");
        /// <summary>
        /// The literal contains a space, so the atom holds Controls Collection as a single string,
        /// not two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Controls Collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound07 = null;
        /// <summary>
        /// Count name and its ~virtual.Controls.Count key. Together with Add, Remove and Item,
        /// these are the only four collection members in this table that have a ~virtual. key;
        /// RemoveAt and RemoveByKey have none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualControlsCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"~virtual.Controls.Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound08 = null;
        /// <summary>
        /// Fully qualified compatibility-library name for the VB6 ZOrder support call, held as one
        /// dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VB6ZOrderSupportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Microsoft.VisualBasic.Compatibility.VB6.Support.ZOrder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendToBackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SendToBack");
        /// <summary>
        /// Two VB6 constant names from VBRUN.ZOrderConstants, stored as full dotted strings.
        /// SendToBackName just above and BringToFrontName below hold the bare SendToBack and
        /// BringToFront names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbSendToBackConstantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VBRUN.ZOrderConstants.vbSendToBack");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbBringToFrontConstantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VBRUN.ZOrderConstants.vbBringToFront");
        /// <summary>
        /// Integer atom for 0, built from an int rather than a string. Compare it with Digit0Atom,
        /// a character atom, and with OneIntegerAtom further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BringToFrontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BringToFront");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound11 = null;
        /// <summary>
        /// ZOrder name followed by its vb.Control.ZOrder key. From here on, many members come as a
        /// short name followed by a vb.Control.-prefixed key with the same member text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZOrderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ZOrder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlZOrderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ZOrder");
        /// <summary>
        /// The Width key stands alone here. The bare Width name is declared much later, beside the
        /// ScaleWidth key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Width");
        /// <summary>
        /// WhatsThisHelpID and WhatsThisHelp are separate names, one a prefix of the other, and
        /// each has its own vb.Control. key. An exact string match keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"WhatsThisHelpID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlWhatsThisHelpIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.WhatsThisHelpID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"WhatsThisHelp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlWhatsThisHelpKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.WhatsThisHelp");
        /// <summary>
        /// Holds the lowercase word let.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"let");
        /// <summary>
        /// Form as a bare word, then the two VB6 type names VB.MDIForm and VB.Form. VbFormKey
        /// further down holds lowercase vb.Form, which is a different string from VB.Form here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMdiFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB.MDIForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB.Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound14 = null;
        /// <summary>
        /// Close name, kept separate from UnloadName and its key below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"@ControlArray");
        /// <summary>
        /// Unload name with its vb.Control.Unload key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnloadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Unload");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlUnloadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Unload");
        /// <summary>
        /// Visible name with its vb.Control.Visible key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Visible");
        /// <summary>
        /// Four ToolTipMain keys in two spellings: SetTooltip and GetTooltip here, SetToolTip and
        /// GetToolTip three lines down. They differ only in the case of the second T. Each spelling
        /// gets its own atom, so both forms are present, and TooltipTextName and ToolTipTextName
        /// repeat the same split.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipSetTooltipKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipMain.SetTooltip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipGetTooltipKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipMain.GetTooltip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TooltipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TooltipText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipSetToolTipKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipMain.SetToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipGetToolTipKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipMain.GetToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipText");
        /// <summary>
        /// Two null Compound fields numbered 12 and 13, declared after UnsetCompound14.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound13 = null;
        /// <summary>
        /// Lowercase vb.Form key, distinct from the VB.Form type name above. Next to it is the
        /// vb.Control.ToolTipText key, which matches the ToolTipText spelling and not Tooltip.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlToolTipTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ToolTipText");
        /// <summary>
        /// Top name with its vb.Control.Top key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Top");
        /// <summary>
        /// TextWidth and TextHeight each come with a vb.Control. key, and ControlHelperName is
        /// placed between the two pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTextWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.TextWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ControlHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TextHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTextHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.TextHeight");
        /// <summary>
        /// Text name and key. The Tag key that follows has no bare Tag name atom in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Tag");
        /// <summary>
        /// TabStop and TabIndex each have a name-and-key pair. VbLabelTypeName after them holds the
        /// VB6 type name VB.Label.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TabStop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTabStopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.TabStop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTabIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLabelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB.Label");
        /// <summary>
        /// MinimumSize and Size are separate names, and only Size has a vb.Control. key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MinimumSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Size");
        /// <summary>
        /// This name atom starts with a lowercase s, while the key below uses ShowWhatsThisHelpID
        /// with a capital S. Both strings are kept exactly as written, so a case-sensitive
        /// comparison sees different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowWhatsThisHelpIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"showWhatsThisHelpID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlShowWhatsThisHelpIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ShowWhatsThisHelpID");
        /// <summary>
        /// ShowWhatsThis name and key, separate from the ShowWhatsThisHelpID pair just above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowWhatsThisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowWhatsThis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlShowWhatsThisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ShowWhatsThis");
        /// <summary>
        /// Focus name. Its key, vb.Control.SetFocus, is declared only after the twelve null
        /// Compound fields UnsetCompound18 to UnsetCompound29.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Focus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlSetFocusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.SetFocus");
        /// <summary>
        /// Bare Y and X names sit beside the ScaleY and ScaleX keys. Here the short name does not
        /// repeat the key's member text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"X");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleX");
        /// <summary>
        /// The ScaleMode key has no bare name atom in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleMode");
        /// <summary>
        /// ScaleTop, ScaleLeft, ScaleWidth and ScaleHeight each have a name and a vb.Control. key.
        /// ScaleWidthName is separated from its key by three null compounds and WidthName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ScaleTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ScaleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ScaleWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleWidth");
        /// <summary>
        /// Null Compound field numbered 30, placed between the ScaleWidth key and the ScaleHeight
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ScaleHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Height");
        /// <summary>
        /// ClientRectangle name, declared between HeightName and the ScaleHeight key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientRectangleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ClientRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlScaleHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.ScaleHeight");
        /// <summary>
        /// Six more null Compound fields, UnsetCompound31 to UnsetCompound36. Like the others, they
        /// stay null until code outside this class assigns them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound36 = null;
        /// <summary>
        /// Fully qualified enum member System.Windows.Forms.RightToLeft.Yes held as one string. It
        /// is followed by the bare RightToLeft name and its vb.Control.RightToLeft key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightToLeftYesValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.RightToLeft.Yes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightToLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RightToLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlRightToLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.RightToLeft");
        /// <summary>
        /// Refresh and Print names with their keys. OneIntegerAtom and three null compounds sit
        /// between PrintName and the Print key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlRefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Print");
        /// <summary>
        /// Integer atom for 1. With ZeroIntegerAtom, it is one of only two IntegerAtom fields in
        /// the table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPrintKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Print");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound40 = null;
        /// <summary>
        /// Point name with its key, then Image paired with the vb.Control.Picture key. Here the
        /// short name differs from the key's member text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPointKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound41 = null;
        /// <summary>
        /// FindForm, Parent and the bare word Control all precede the vb.Control.Parent key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FindForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlParentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Parent");
        /// <summary>
        /// painter and Painter are two separate atoms that differ only in case. PaletteMode and
        /// Palette each keep their own name and key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PainterLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"painter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaletteModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PaletteMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PainterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Painter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPaletteModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.PaletteMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaletteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Palette");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPaletteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.Palette");
        /// <summary>
        /// UnsetCompound44 is declared before 42 and 43, again out of suffix order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound44 = null;
        /// <summary>
        /// PaintPicture name and key, with null compounds 42 and 43 on either side of the key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintPictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"PaintPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlPaintPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"vb.Control.PaintPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnsetCompound43 = null;
        /// <summary>
        /// Atom built from an empty verbatim literal. It wraps a zero-length string object, unlike
        /// the null Compound fields, which hold no object at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
    }
}
