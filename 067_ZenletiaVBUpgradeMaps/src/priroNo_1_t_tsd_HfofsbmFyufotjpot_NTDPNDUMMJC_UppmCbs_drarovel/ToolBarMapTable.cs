/*
 * Holds a shared vocabulary of s-expression atoms and rule slots that relate MSComctlLib toolbar,
 * button and button-menu names to Windows Forms ToolStrip type, member and enum names. Each
 * StringAtom or IntegerAtom is built once, from a literal, by a static field initializer. Each
 * MappingRuleNN Compound field has no initializer, so it reads null until some code assigns it.
 * Every member is public, static and not readonly, so all readers share one object per field, and
 * any reassignment is seen by every later reader. The class declares no methods and no
 * constructor; it only supplies these values.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel
{
    using System;


    /// <summary>
    /// Serialization writes instance fields, and every field in this class is static, so a
    /// serialized instance carries none of these atoms or rules.
    /// </summary>
    [Serializable()]
    public class ToolBarMapTable
    {

        /// <summary>
        /// The Compound fields, numbered 01 through 75, are declared without an initializer, so
        /// each starts as null. Where a slot sits among the atom fields has no effect, because only
        /// the atom fields run initializers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule01;
        /// <summary>
        /// The class has no static constructor, so these initializers run in textual order at some
        /// point before the first static field is read, and the runtime runs them once even when
        /// several threads touch the class first. For example, reading TagName first builds every
        /// atom in the class, including this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenus"); //MSComctlLib.ButtonMenus
        /// <summary>
        /// This holds the bare interface name without a library prefix. The dotted "MSComctlLib."
        /// forms are kept in the separate fields whose names end in LibraryName, so both spellings
        /// of a name exist as distinct atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonMenusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenus"); //IButtonMenus
        /// <summary>
        /// Like every MappingRule slot, this is not readonly, so assigning it replaces the rule for
        /// all code that reads the field afterwards. Nothing in this class resets or caches an
        /// earlier value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule02;
        /// <summary>
        /// Member names such as Parent, Index and Control are stored as plain strings with no
        /// qualifier. The atom carries only the text, not which type the member belongs to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent"); //Parent
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule03;
        /// <summary>
        /// This differs from IButtonMenusName only by the library prefix and a trailing "s". Each
        /// spelling is its own object created by its own new expression, so swapping one field for
        /// the other changes which name is carried.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonMenuLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtonMenu"); //MSComctlLib.IButtonMenu
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index"); //Index
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule04;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule05;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control"); //Control
        /// <summary>
        /// The full Windows Forms type name is kept as one string, dots included, rather than as
        /// separate namespace and type segments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBar"); //System.Windows.Forms.ToolBar
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule06;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule07;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenu"); //IButtonMenu
        /// <summary>
        /// ToolStripMenuItem, ToolStripSplitButton, ToolStripButton, ToolStripItem, ToolStrip and
        /// ToolStripItemCollection each have their own type-name field. They are all written out in
        /// full under System.Windows.Forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem"); //System.Windows.Forms.ToolStripMenuItem
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule08;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule09;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule10;
        /// <summary>
        /// An enum member is stored as its whole dotted path: namespace, enum type and member in
        /// one string. ImageAndTextValue and ImageAboveTextValue follow the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None"); //System.Windows.Forms.ToolStripItemImageScaling.None
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule11;
        /// <summary>
        /// ImageScalingName holds the property name, while ImageScalingNoneValue above holds a
        /// value of that property. Property-name fields end in Name, and enum-value fields end in
        /// Value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageScaling"); //ImageScaling
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule12;
        /// <summary>
        /// The value's enum type is ToolStripItemDisplayStyle, and the property name is held
        /// separately in DisplayStyleName just below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAndTextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText"); //System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule13;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayStyle"); //DisplayStyle
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenuLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenu"); //MSComctlLib.ButtonMenu
        /// <summary>
        /// ButtonMenusName is unprefixed, while ButtonMenuLibraryName on the previous line carries
        /// "MSComctlLib." and is singular. These are different strings, not two forms of one name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonMenus"); //ButtonMenus
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule14;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule15;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule16;
        /// <summary>
        /// DropDownItems is a member name kept as plain text, alongside the fully qualified
        /// split-button type name on the next line.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownItems"); //DropDownItems
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSplitButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton"); //System.Windows.Forms.ToolStripSplitButton
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule17;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width"); //Width
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState"); //CheckState
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton"); //System.Windows.Forms.ToolStripButton
        /// <summary>
        /// CType is held as an atom like any member name. Nothing in this class gives it special
        /// treatment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType"); //CType
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule18;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule19;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule20;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule21;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top"); //Top
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText"); //ToolTipText
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule22;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule23;
        /// <summary>
        /// The value is a TextImageRelation member in full dotted form, and TextImageRelationName
        /// on the next line holds the property name by itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAboveTextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText"); //System.Windows.Forms.TextImageRelation.ImageAboveText
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextImageRelationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextImageRelation"); //TextImageRelation
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule24;
        /// <summary>
        /// MixedState is stored as plain text next to CheckStateName, and both are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixedStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MixedState"); //MixedState
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule25;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left"); //Left
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule26;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule27;
        /// <summary>
        /// IndexOf and Owner are member names stored exactly as written, with case kept.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf"); //IndexOf
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OwnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner"); //Owner
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule28;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageKey"); //ImageKey
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule29;
        /// <summary>
        /// ImageKey and ImageIndex are two separate atoms, and neither refers to the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageIndex"); //ImageIndex
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule30;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height"); //Height
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled"); //Enabled
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule31;
        /// <summary>
        /// The integer atoms are built from long literals (-1L here, 0L and 1L further down), so
        /// each holds a 64-bit value. There are three of them: -1, 0 and 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L); //-1
        /// <summary>
        /// The "MSComctlLib." prefix is written with an uppercase L, the same as in the other
        /// LibraryName fields, and is kept exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Button"); //MSComctlLib.Button
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description"); //Description
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckOnClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckOnClick"); //CheckOnClick
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule32;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule33;
        /// <summary>
        /// The leading underscore is part of the stored text, so this atom differs from
        /// VbControlExtenderName by the underscore prefix and the "_Intrinsic" suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic"); //_VbControlExtender_Intrinsic
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule34;
        /// <summary>
        /// This is the full ToolStripItem type name. ToolStripItemCollectionTypeName further down
        /// extends it with "Collection" and is its own separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem"); //System.Windows.Forms.ToolStripItem
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag"); //Tag
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule35;
        /// <summary>
        /// Caption, Tag, Description and similar property names are each a plain atom with no owner
        /// type attached.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption"); //Caption
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule36;
        /// <summary>
        /// IButton and Button differ only by the leading "I", and each is stored as a distinct
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButton"); //IButton
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button"); //Button
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule37;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count"); //Count
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule38;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear"); //Clear
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text"); //Text
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name"); //Name
        /// <summary>
        /// This is the prefixed plural interface name. The unprefixed IButtonsName further down is
        /// a separate atom with different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonsLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtons"); //MSComctlLib.IButtons
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule39;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item"); //Item
        /// <summary>
        /// DEFAULTPROPERTIES is written in all capitals, as are TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC. This sets them apart from the mixed-case member and type names held
        /// elsewhere in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES"); //DEFAULTPROPERTIES
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule40;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule41;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IButtonsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtons"); //IButtons
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule42;
        /// <summary>
        /// The text here is "MSComctllib" with a lowercase final l, while the LibraryName fields
        /// use "MSComctlLib." with an uppercase L. An ordinal string comparison treats the two
        /// spellings as different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSComctlLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctllib"); //MSComctllib
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemCollection"); //System.Windows.Forms.ToolStripItemCollection
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule43;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule44;
        /// <summary>
        /// CanOverflow and Visible are member names that sit next to the ZeroAtom and OneAtom
        /// integers. All of these are independent atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanOverflowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanOverflow"); //CanOverflow
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule45;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible"); //Visible
        /// <summary>
        /// ZeroAtom holds 0 and OneAtom holds 1, both as long values, and each is a single shared
        /// instance for every reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L); //0
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L); //1
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule46;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule47;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlignment"); //TextAlignment
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule48;
        /// <summary>
        /// Style, ShowItemToolTips and TextAlignment are plain member-name atoms with no qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style"); //Style
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowItemToolTipsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowItemToolTips"); //ShowItemToolTips
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule49;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule50;
        /// <summary>
        /// SaveToolbar here and SaveToolBar on the next line differ only in the case of the B.
        /// Under ordinal comparison they are two different names, so both spellings are kept as
        /// separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolbarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolbar"); //SaveToolbar
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolBar"); //SaveToolBar
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule51;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule52;
        /// <summary>
        /// RestoreToolbar and RestoreToolBar follow the same pattern: they differ only in the case
        /// of the B and are stored as two atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolbarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolbar"); //RestoreToolbar
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolBar"); //RestoreToolBar
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule53;
        /// <summary>
        /// FindForm is a method name kept as plain text. The atom carries no argument list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm"); //FindForm
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule54;
        /// <summary>
        /// OLEDropMode and OLEDrag keep the uppercase OLE prefix exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode"); //OLEDropMode
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule55;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDrag"); //OLEDrag
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule56;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NegotiateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Negotiate"); //Negotiate
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule57;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor"); //Cursor
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule58;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon"); //MouseIcon
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule59;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList"); //ImageList
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule60;
        /// <summary>
        /// "Handle.ToInt32" is a two-part member chain stored as one string, dot included, not as
        /// two separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32"); //Handle.ToInt32
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule61;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotImageList"); //HotImageList
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule62;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpFile"); //HelpFile
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule63;
        /// <summary>
        /// HelpContextID ends in uppercase ID, while the C# field name uses "Id". The atom's text
        /// is what it carries, not the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID"); //HelpContextID
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule64;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisabledImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisabledImageList"); //DisabledImageList
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule65;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Customize"); //Customize
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule66;
        /// <summary>
        /// ButtonWidth, ButtonHeight and BorderStyle are separate plain atoms, with Items placed
        /// between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonWidth"); //ButtonWidth
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule67;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items"); //Items
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule68;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonHeight"); //ButtonHeight
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule69;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle"); //BorderStyle
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule70;
        /// <summary>
        /// AllowCustomize, Appearance and AboutBox are further plain member-name atoms, each built
        /// once when the class is initialized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowCustomizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowCustomize"); //AllowCustomize
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule71;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance"); //Appearance
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule72;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AboutBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox"); //AboutBox
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule73;
        /// <summary>
        /// TYPEMAPS is an all-capitals keyword atom, like INHERITANCE two lines below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS"); //TYPEMAPS
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbControlExtender"); //VbControlExtender
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE"); //INHERITANCE
        /// <summary>
        /// This is the full ToolStrip type name. It is separate from ToolBarTypeName, which holds
        /// the System.Windows.Forms.ToolBar name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip"); //System.Windows.Forms.ToolStrip
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule74;
        /// <summary>
        /// MappingRule75 is the highest-numbered slot. Like all 75 slots, it is null until
        /// assigned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingRule75;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC"); //ACTIVEXTOINTRINSIC
        /// <summary>
        /// Despite its name, this atom holds "System.Windows.Forms.ToolStrip", the same text as
        /// ToolStripTypeName, not an empty string. It is still a separate object created by its own
        /// new expression, so the two fields do not share one instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip"); //System.Windows.Forms.ToolStrip
    }
}
