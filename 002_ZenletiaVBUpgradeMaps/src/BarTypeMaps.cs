/*
 * Holds a table of ready-made s-expression atoms from the Kablok runtime parser, each built once
 * from a fixed string or integer literal, along with a long run of Compound fields that start out
 * null. Every member is public and static, so the process holds one shared copy per type and no
 * instance carries any of it. The runtime builds these values once, before any static field is
 * first read, running the initializers in the order they are written. This class has no method
 * that fills the Compound fields, so readers see null until other code assigns them. Reading the
 * atoms needs no earlier call.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// The attribute lets instances be serialized, but standard .NET serialization writes only
    /// instance fields, and this class declares none. A serialized instance therefore carries none
    /// of the atoms or compounds. After deserializing, code sees whatever the static fields hold in
    /// the receiving process, not what they held in the sending one.
    /// </summary>
    [Serializable()]
    public class BarTypeMaps {
        /// <summary>
        /// Like every field here, this one is public, static and not readonly, so any code may
        /// assign a different atom. Later reads anywhere in the process then see the new object,
        /// while code that copied the reference earlier keeps the old one. The atom holds the
        /// literal passed to the constructor, not the field name. The literal also keeps "Form" and
        /// "TextChanged" joined by a dot in a single atom, while the bare "Form" has its own atom
        /// further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormTextChangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form.TextChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndCustomizationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndCustomization");
        /// <summary>
        /// Qualified .NET type names such as these two are stored whole in one atom, dots included,
        /// rather than being split into namespace and type parts. The next field uses the lowercase
        /// keyword spelling "object" instead, and the stdole and IFontDisp pair further down is one
        /// of the few places where a namespace and a type name are kept as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
        /// <summary>
        /// StartCustomization sits here while EndCustomization is four fields up, so related
        /// literals are not always next to each other. Find a value by searching for its literal or
        /// field name, not by its position in the list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartCustomizationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartCustomization");
        /// <summary>
        /// This is the first Compound field. Writing "= null" gives the same result as leaving the
        /// initializer off, because a static reference field defaults to null. Any reader that
        /// calls a member on it before something assigns it gets a NullReferenceException. The
        /// number in the name does not follow declaration order: 033 comes before 032 below. Every
        /// initializer in the class is either a null or a constructor call that takes only a
        /// literal, so the textual order in which the runtime runs them has no effect on the
        /// values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound001 = null;
        /// <summary>
        /// From here on, most atoms hold a single member name with no namespace or owning type,
        /// such as Focus, TabStop and Move. Nothing in this file ties one of these names to a
        /// particular type, so the atom carries only the bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound008 = null;
        /// <summary>
        /// The field name spells Id in mixed case, but the literal is "HelpContextID" with an
        /// uppercase ID, and the "Id" atom further down uses the mixed-case form. Whether a match
        /// against other text ignores case depends on how StringAtom values are compared, which
        /// this file does not decide. Keep each literal exactly as written when editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDropAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDrop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound011 = null;
        /// <summary>
        /// "AllowCustomization" here and "AllowQuickCustomization" further down differ only by the
        /// inserted word Quick. Neither string is a prefix of the other, and using one field in
        /// place of the other changes the text the caller receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowCustomizationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowCustomization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound012 = null;
        /// <summary>
        /// TabIndex and the TabStop atom above share only the word Tab, and each is a separate
        /// object built from its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound013 = null;
        /// <summary>
        /// "MenuAnimationType" is a bare name with no namespace. It shares the words AnimationType
        /// with the qualified "DevExpress.XtraBars.AnimationType" atom near the end, but the two
        /// strings differ, so one cannot stand in for the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuStylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuAnimationTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuAnimationType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeIconsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeIcons");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound017 = null;
        /// <summary>
        /// ForeColor here and BackColor further down are bare names. Neither has a qualified form
        /// in this file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound018 = null;
        /// <summary>
        /// IFontDisp and stdole are kept as two atoms rather than one "stdole.IFontDisp" string.
        /// This differs from the .NET type names elsewhere in the file, which are stored whole, so
        /// any code that needs the joined form has to combine the two itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IFontDispAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound019 = null;
        /// <summary>
        /// "Active" is a different string from "ActiveBarHelper" and "ActiveBarHelper1" further
        /// down. Each of the three is its own StringAtom instance, even though the short one is a
        /// prefix of the longer two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Active");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowShortcutInScreenTipsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowShortcutInScreenTips");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound022 = null;
        /// <summary>
        /// ClientAreaWidth and ClientAreaHeight are held apart from ClientSize, from the bare Width
        /// and Height atoms, and from the bare "Size" atom further down. Each spelling is its own
        /// atom, so passing ClientSizeAtom where a caller expects a width name changes the text it
        /// gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientAreaWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientAreaWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientAreaHeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientAreaHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientSize");
        /// <summary>
        /// "Bars" here, "DevExpress.XtraBars.Bars" in BarsTypeAtom, and "Bands" and "Band"
        /// elsewhere differ by one letter or by a namespace. Each is built from its own literal, so
        /// choosing the wrong field gives a different string with no error.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound027 = null;
        /// <summary>
        /// "ActiveBarHelper1" and the "ActiveBarHelper" atom two fields down differ only by the
        /// trailing digit. Any StartsWith or prefix test using the shorter literal is also true for
        /// the longer one, so telling them apart needs a comparison of whole strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveBarHelper1Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveBarHelper1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveBarHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveBarHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound030 = null;
        /// <summary>
        /// The qualified ToolTipController name and the short one on the next line are separate
        /// atoms. The same full-and-short pairing appears for BarDockControl,
        /// RepositoryItemTextEdit and SuperToolTip further down, where the short form begins with a
        /// lowercase letter or an underscore, unlike this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressUtilsToolTipControllerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Utils.ToolTipController");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipControllerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipController");
        /// <summary>
        /// "Form" is held alone here, while the first field of the class holds the joined
        /// "Form.TextChanged". ItemNameAtom, with "Item.Name", is another literal that keeps a
        /// dotted pair in a single atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound031 = null;
        /// <summary>
        /// Each System.Drawing type name, here Point and later Size and Image, is stored whole. The
        /// file has no atom holding just "System.Drawing", so none of these comes from joining a
        /// namespace atom with a type atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingPointAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound034 = null;
        /// <summary>
        /// This is the qualified Windows Forms DockStyle type name. The bare "DockStyle" and "Dock"
        /// literals are separate atoms. The qualified XtraBars BarDockStyle type and its six member
        /// names near the end are also separate, and they spell a different type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemWindowsFormsDockStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockControlsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockControls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound039 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound040 = null;
        /// <summary>
        /// "Bottom" and "Right" here and "Top" and "Left" further down are bare edge names. They
        /// are not the qualified BarDockStyle members near the end, and "Bottom" is also not
        /// "ddDABottom", so the caller must pick the field whose exact spelling it needs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraBarsBarDockControlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockControl");
        /// <summary>
        /// The literal starts with a lowercase b. It therefore differs from the last segment of the
        /// qualified BarDockControl name above only in the case of its first letter, and any
        /// case-sensitive comparison tells the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockControlNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("barDockControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound048 = null;
        /// <summary>
        /// Six tool keys follow, then a bare "Tool", then three band keys, all starting with
        /// ".fakeType_", leading dot included. For example, joining the namespace
        /// "DevExpress.XtraBars" with this literal ".fakeType_SeparatorTool" gives exactly the text
        /// of XtraBarsSeparatorToolKeyAtom further down. The file stores both forms as separate
        /// atoms instead of building one from the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_SeparatorTool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_LabelTool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_EditTool");
        /// <summary>
        /// The literal spells "Combobox" with a lowercase b. The repository type name in
        /// RepositoryItemComboBoxTypeAtom uses "ComboBox" with a capital B, so the two spellings
        /// are not interchangeable text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboboxToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_ComboboxTool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDropDownToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_ButtonDropDownTool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_ButtonTool");
        /// <summary>
        /// The singular "Tool" here and "Band" after the band keys each have a plural counterpart,
        /// "Tools" and "Bands", declared far below. Singular and plural are separate atoms, and the
        /// singular is a prefix of the plural.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tool");
        /// <summary>
        /// This key ends in StatusBand and the one two lines down in MenuBand, while
        /// StatusBarTypeAtom and MenuBarTypeAtom further down end in fakeType_StatusBar and
        /// fakeType_MenuBar. The Band and Bar spellings are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBandKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_StatusBand");
        /// <summary>
        /// This literal has a leading dot, and PopupBandTypeAtom further down holds the same text
        /// without it. Under plain string equality, ".fakeType_PopupBand" and "fakeType_PopupBand"
        /// do not match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupBandKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_PopupBand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBandKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".fakeType_MenuBand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Band");
        /// <summary>
        /// These three literals, and the XtraBars one below the DotAtom, end in ".v" with nothing
        /// after the letter. DotAtom between them holds a single period. The file does not append
        /// anything to any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressXtraEditorsVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressUtilsVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Utils.v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressDataVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Data.v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressXtraBarsVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.v");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraBarsBarManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarManager");
        /// <summary>
        /// The literal is the lowercase word "boolean", which, like "object" earlier, is a plain
        /// lowercase word rather than a qualified name such as "System.Guid".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// The text is the dotted name "System.String.Empty", which is nineteen characters long:
        /// six for System, one dot, six for String, one dot and five for Empty. It is not a
        /// zero-length string. EmptyStringAtom near the end is a separate object, built from a
        /// literal with no characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringEmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsExistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsExist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound050 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonPredefinesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonPredefines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
        /// <summary>
        /// "XtraEditors", "DevExpress" and "Controls" each hold a single name segment. Joined with
        /// DotAtom in the order DevExpress, XtraEditors, Controls, they spell
        /// "DevExpress.XtraEditors.Controls". That is the part of EditorButtonTypeAtom's literal
        /// before ".EditorButton", which the file stores whole, so the two forms live side by side.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraEditorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XtraEditors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditorButtonTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Controls.EditorButton");
        /// <summary>
        /// "AddRange" and the later "Add", "Insert" and "Clear" are separate method-name literals.
        /// "Add" is a prefix of "AddRange", so a StartsWith test using "Add" accepts both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Buttons");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound068 = null;
        /// <summary>
        /// This repository type is stored only in qualified form. Unlike RepositoryItemTextEdit, it
        /// has no matching underscore-prefixed short atom in this file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryItemComboBoxTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound077 = null;
        /// <summary>
        /// This is the namespace-qualified form of SeparatorToolKeyAtom. Among the tool keys it is
        /// the only one that also appears in qualified form here. The other qualified ".fakeType_"
        /// literals are the StatusBar and MenuBar ones.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraBarsSeparatorToolKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
        /// <summary>
        /// BarStaticItem here, BarEditItem and BarButtonItem a little later, and the BarItem base
        /// name much further down are each stored as one full qualified literal. None of them is
        /// assembled from the namespace atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarStaticItemTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarStaticItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoHeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryItemTextEditTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
        /// <summary>
        /// The literal is the last segment of the qualified TextEdit repository name with an
        /// underscore in front, so "_" plus "RepositoryItemTextEdit" gives this text exactly.
        /// "_SuperToolTip" further down has the same shape. UnderscoreAtom near the end holds just
        /// the leading character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryItemTextEditKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RepositoryItemTextEdit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarEditItemTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarEditItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupBandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_PopupBand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDrawArrowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDrawArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActAsDropDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActAsDropDown");
        /// <summary>
        /// Only one member of the XtraBars button-style type, DropDown, has an atom in the file,
        /// and it is stored in qualified form. The bare "ButtonStyle" on the next line is a
        /// separate atom, and "DropDown" also appears inside "ActAsDropDown" and "DropDownControl".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownButtonStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarButtonItemTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound080 = null;
        /// <summary>
        /// "StdPicture" is kept bare with no namespace, like IFontDisp. The lowercase "picture"
        /// held by PictureAtom further down is a different string, differing in case as well as
        /// length.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionPosition");
        /// <summary>
        /// Unlike every other literal in the file, this one contains a hyphen and ends in an
        /// exclamation mark. Because of the hyphen it cannot be a C# identifier, so it is never the
        /// same text as any of the name atoms here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound107 = null;
        /// <summary>
        /// Only the Never and Always members of BarItemVisibility have atoms, each fully qualified.
        /// The bare "Visibility" two lines down and the bare "Visible" far below are different
        /// words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemVisibilityNeverAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemVisibilityAlwaysAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibilityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visibility");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound114 = null;
        /// <summary>
        /// "ToolTipText", "SuperTip" and the two SuperToolTip forms are four different literals.
        /// "SuperTip" is not a prefix of "SuperToolTip", because the seventh character is i in one
        /// and o in the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Utils.SuperToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_SuperToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperTipAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SuperTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound113 = null;
        /// <summary>
        /// After ToolStyles come five ddS-prefixed keys, with integer atoms 4, 3 and 2 placed
        /// between them. Declaration order puts each of these integers just after one key, but
        /// nothing in this file links a key to a number, and the compiler enforces no pairing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIconTextKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSCheckedIconText");
        /// <summary>
        /// IntegerAtom is built from a long literal (4L), so the stored value is a 64-bit integer.
        /// The other integer atoms, 3, 2, 1 and 0, are built the same way, and no two of the five
        /// share a value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerFourAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconTextKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIconText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerThreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardStyleKeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSStandard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound116 = null;
        /// <summary>
        /// "PaintStyle" is the bare word. The qualified BarItemPaintStyle type name and its four
        /// member names sit together near the end as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PaintStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound126 = null;
        /// <summary>
        /// "FirstOrDefault" here and "First" near the end share a prefix, so a StartsWith test
        /// using "First" is true for both. "Where", "EndsWith", "Count" and the namespace
        /// "System.Linq" are also held as separate atoms further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstOrDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstOrDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarShortcutTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarShortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemShortcutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemShortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlyphAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Glyph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
        /// <summary>
        /// Width and Height are bare words, while the System.Drawing.Size literal between them is a
        /// qualified type name. The bare "Size" atom much further down is a third string, and it
        /// equals the last segment of that qualified name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CategoryGuid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound136 = null;
        /// <summary>
        /// "Categories" and the "Category" atom two lines down are separate. "Category" is not a
        /// prefix of "Categories", because the eighth character is y in one and i in the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoriesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Categories");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
        /// <summary>
        /// "ToolAlignmentTypes" and "Alignment" are bare words. The qualified BarItemLinkAlignment
        /// type name and its Right, Left and Default member names are separate atoms near the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolAlignmentTypesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolAlignmentTypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// "resources" is all lowercase, unlike most bare names here. "Image" is a prefix of
        /// "ImageOptions". The qualified "System.Drawing.Image" ends in the same word, so a test
        /// for the suffix "Image" is true for it and for the bare "Image".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingImageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageOptions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound145 = null;
        /// <summary>
        /// "DevExpress.XtraBars.BarItem" is a prefix of several longer qualified literals in this
        /// file, including the BarItemLinkCollection name and every BarItemPaintStyle,
        /// BarItemVisibility and BarItemLinkAlignment literal. A StartsWith test using it therefore
        /// matches all of those as well.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItem");
        /// <summary>
        /// "Item.Name" keeps a dotted pair in one atom, "Item" two lines down holds the single
        /// word, and "itemLink" starts with a lowercase i. "ItemLinks" further down differs from
        /// "itemLink" both in the case of its first letter and in its trailing s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item.Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("itemLink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkCollectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        /// <summary>
        /// "DockingArea" is a prefix of "DockingAreaTypes" further down. "DockingOffset" and the
        /// bare "Offset" differ only by the leading word Docking, and "DockLine" shares only the
        /// word Dock with them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingOffsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingOffset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingArea");
        /// <summary>
        /// "Tag" further down is a prefix of "TagVariant", so a prefix test using "Tag" accepts
        /// both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Manager");
        /// <summary>
        /// "MenuCaption" and "ShowCaption" both end in "Caption", which also has its own bare atom
        /// further down, so a suffix test on "Caption" matches all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuCaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
        /// <summary>
        /// Four literals in the file end in "Bottom": this one, the qualified
        /// BarCanDockStyle.Bottom on the next line, the qualified BarDockStyle.Bottom near the end,
        /// and the bare "Bottom". An EndsWith test on "Bottom" cannot tell them apart. Likewise,
        /// "DockStyle" is a suffix of "CanDockStyle" two lines down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DdaBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddDABottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarCanDockStyleBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanDockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawDragBorderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawDragBorder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
        /// <summary>
        /// "DevExpress.XtraBars.Bar" is a prefix of every qualified XtraBars literal whose last
        /// segment begins with Bar. For example, "DevExpress.XtraBars.BarManager",
        /// "DevExpress.XtraBars.BarItem" and "DevExpress.XtraBars.Bars" all start with it, so only
        /// a whole-string comparison singles out this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
        /// <summary>
        /// The lowercase "bar" differs from the capitalised "Bar" at the start of "BarName" three
        /// lines up, and from the segment in the qualified names, in the case of its first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// "INHERITANCE", "CLASSNOTSUPPORTED", "TYPEMAPS" and "ACTIVEXTOINTRINSIC" are the only
        /// all-uppercase literals in the file. "ACTIVEXTOINTRINSIC" contains "INTRINSIC", while the
        /// underscore-delimited literal above contains "Intrinsic", so the two match only if the
        /// comparison ignores case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
        /// <summary>
        /// MapCompound209 is declared here among the atoms, away from 208 and 210 in the long block
        /// below. Like the other Compound fields it starts as null, so its position does not change
        /// any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The four AnimationType members come before the type name itself. Each member literal is
        /// the type literal followed by "." and the member name: for example,
        /// "DevExpress.XtraBars.AnimationType" plus "." plus "Slide" gives AnimationSlideAtom's
        /// text. The BarDockStyle, BarItemPaintStyle and BarItemLinkAlignment groups below follow
        /// the same pattern, with the type atom after its members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationUnfoldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationSlideAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationRandomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
        /// <summary>
        /// BarDockStyle has six member atoms: Standalone, None, Right, Left, Bottom and Top. The
        /// None member here and the AnimationType None above both end in ".None", so a suffix test
        /// on that segment does not tell the two types apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStandaloneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockTopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
        /// <summary>
        /// The Caption member's literal, ending in ".Caption", is a prefix of both the CaptionGlyph
        /// and CaptionInMenu literals. A StartsWith test using PaintCaptionAtom's text therefore
        /// also matches those two members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintCaptionGlyphAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStandardAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintCaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintCaptionInMenuAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        /// <summary>
        /// Three BarItemLinkAlignment members are stored: Right, Left and Default. The TYPEMAPS
        /// atom sits between them and the type-name atom, breaking the pattern in which the type
        /// atom directly follows its members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The long block of Compound fields starts here. Each is null when the type is initialised
        /// and can be assigned by any code, and an assignment is then seen by every reader in the
        /// process. The numbers in the names run in descending stretches with some pairs swapped,
        /// so look a field up by its exact name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound088 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound083 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound247 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound243 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound240 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound238 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound237 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound235 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound233 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound230 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound228 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound227 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound226 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound223 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound222 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound217 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound216 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound215 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound214 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound213 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound212 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound211 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound208 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound207 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound203 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound156 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound147 = null;

        /// <summary>
        /// The class has no static constructor, so the runtime may run the field initializers at
        /// any point before a static field is first read, and creating an instance is not what
        /// triggers them. This constructor body is empty, so making an instance neither builds nor
        /// resets any atom or Compound field.
        /// </summary>
        public BarTypeMaps() {
        }
    }
}
