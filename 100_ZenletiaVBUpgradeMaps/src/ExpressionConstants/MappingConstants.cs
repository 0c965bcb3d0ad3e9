/*
 * Holds process-wide constants for the upgrade maps. These are symbol atoms fetched from the
 * Kablok parser's symbol table, sixty-eight compound slots that start out null, and string atoms
 * holding property names, dotted member paths and fully qualified type and enum member names.
 * Nothing here computes anything. Every member is a public static field set by its initializer
 * when its class is first used, so map code reads them directly without creating an instance. None
 * of the fields is readonly, so any code may replace a value, and every other reader in the
 * application domain sees the change.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

/// <summary>
/// Maps containing VB primitives for corresponding .Net statements/expressions
/// </summary>
namespace Zenletia.VBUpgrade.Maps.ExpressionConstants
{
    /// <summary>
    /// Every member is static, so the class only groups these fields. The Serializable attribute
    /// has no effect on their values, because static fields are not part of a serialized instance.
    /// </summary>
    [System.Serializable()]
    public class SymbolNames
    {
        public SymbolNames()
        {
        }

        /// <summary>
        /// Each initializer runs once, in textual order, the first time any member of SymbolNames
        /// is used. If a lookup throws, the runtime wraps the error in a
        /// TypeInitializationException, and every later access to the class fails the same way.
        /// </summary>
        public static SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Field names and looked-up texts do not always match word for word; this one wraps its
        /// text in asterisks. When tracing where a symbol is used, search by the string rather than
        /// the field name.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// This class is likewise a static-only holder. Its Compound slots and string atoms are built
    /// or left null together when the class is first touched, and they live as long as the
    /// application domain.
    /// </summary>
    [System.Serializable()]
    public class MappingConstants
    {
        public MappingConstants()
        {
        }

        /// <summary>
        /// CompoundSlot01 through CompoundSlot68 are set to null at type initialization, and
        /// nothing in this class fills them. Reading a slot before other code has stored a Compound
        /// in it yields null. A later store overwrites the earlier one for all readers, so whoever
        /// assigns a slot owns its value for the whole process.
        /// </summary>
        public static Compound CompoundSlot01 = null;
        public static Compound CompoundSlot02 = null;
        public static Compound CompoundSlot03 = null;
        public static Compound CompoundSlot04 = null;
        public static Compound CompoundSlot05 = null;
        public static Compound CompoundSlot06 = null;
        public static Compound CompoundSlot07 = null;
        public static Compound CompoundSlot08 = null;
        public static Compound CompoundSlot09 = null;
        public static Compound CompoundSlot10 = null;
        public static Compound CompoundSlot11 = null;
        public static Compound CompoundSlot12 = null;
        public static Compound CompoundSlot13 = null;
        public static Compound CompoundSlot14 = null;
        public static Compound CompoundSlot15 = null;
        public static Compound CompoundSlot16 = null;
        public static Compound CompoundSlot17 = null;
        public static Compound CompoundSlot18 = null;
        public static Compound CompoundSlot19 = null;
        public static Compound CompoundSlot20 = null;
        public static Compound CompoundSlot21 = null;
        public static Compound CompoundSlot22 = null;
        public static Compound CompoundSlot23 = null;
        public static Compound CompoundSlot24 = null;
        public static Compound CompoundSlot25 = null;
        public static Compound CompoundSlot26 = null;
        public static Compound CompoundSlot27 = null;
        public static Compound CompoundSlot28 = null;
        public static Compound CompoundSlot29 = null;
        public static Compound CompoundSlot30 = null;
        public static Compound CompoundSlot31 = null;
        public static Compound CompoundSlot32 = null;
        public static Compound CompoundSlot33 = null;
        public static Compound CompoundSlot34 = null;
        public static Compound CompoundSlot35 = null;
        public static Compound CompoundSlot36 = null;
        public static Compound CompoundSlot37 = null;
        public static Compound CompoundSlot38 = null;
        public static Compound CompoundSlot39 = null;
        public static Compound CompoundSlot40 = null;
        public static Compound CompoundSlot41 = null;
        public static Compound CompoundSlot42 = null;
        public static Compound CompoundSlot43 = null;
        public static Compound CompoundSlot44 = null;
        public static Compound CompoundSlot45 = null;
        public static Compound CompoundSlot46 = null;
        public static Compound CompoundSlot47 = null;
        public static Compound CompoundSlot48 = null;
        public static Compound CompoundSlot49 = null;
        public static Compound CompoundSlot50 = null;
        public static Compound CompoundSlot51 = null;
        public static Compound CompoundSlot52 = null;
        public static Compound CompoundSlot53 = null;
        public static Compound CompoundSlot54 = null;
        public static Compound CompoundSlot55 = null;
        public static Compound CompoundSlot56 = null;
        public static Compound CompoundSlot57 = null;
        public static Compound CompoundSlot58 = null;
        public static Compound CompoundSlot59 = null;
        public static Compound CompoundSlot60 = null;
        public static Compound CompoundSlot61 = null;
        public static Compound CompoundSlot62 = null;
        public static Compound CompoundSlot63 = null;
        public static Compound CompoundSlot64 = null;
        public static Compound CompoundSlot65 = null;
        public static Compound CompoundSlot66 = null;
        public static Compound CompoundSlot67 = null;
        public static Compound CompoundSlot68 = null;
        /// <summary>
        /// Each string atom is created once, when MappingConstants is first accessed. Every read of
        /// the field afterwards returns that same object rather than a new one.
        /// </summary>
        public static StringAtom MappedText = new StringAtom("mapped");
        public static StringAtom SmallImageIndexText = new StringAtom("SmallImageIndex");
        public static StringAtom LargeImageIndexText = new StringAtom("LargeImageIndex");
        public static StringAtom IndexText = new StringAtom("Index");
        /// <summary>
        /// Some texts are dotted member paths rather than single names. For example, Items.Count
        /// names the Count member reached through Items.
        /// </summary>
        public static StringAtom ItemsCountPathText = new StringAtom("Items.Count");
        public static StringAtom ItemsCollectionTypeText = new StringAtom("Infragistics.Win.UltraWinListBar.ItemsCollection");
        public static StringAtom TagText = new StringAtom("Tag");
        /// <summary>
        /// Groups(0).Items here and Groups[0].Items two fields below name the same path in two
        /// indexing notations. One uses parentheses as in Visual Basic and the other square
        /// brackets as in C#, so each spelling needs its own atom.
        /// </summary>
        public static StringAtom GroupZeroItemsPathText = new StringAtom("Groups(0).Items");
        public static StringAtom TagVariantText = new StringAtom("TagVariant");
        public static StringAtom GroupsBracketItemsPathText = new StringAtom("Groups[0].Items");
        /// <summary>
        /// This path spells both indexers as explicit Item members, and it stops at the final Item
        /// with no argument after it.
        /// </summary>
        public static StringAtom GroupsItemItemsPathText = new StringAtom("Groups.Item(0).Items.Item");
        public static StringAtom GroupsText = new StringAtom("Groups");
        public static StringAtom GroupText = new StringAtom("Group");
        public static StringAtom ListItemsText = new StringAtom("ListItems");
        public static StringAtom ItemTypeText = new StringAtom("Infragistics.Win.UltraWinListBar.Item");
        public static StringAtom CurrentGroupText = new StringAtom("CurrentGroup");
        public static StringAtom ItemCountText = new StringAtom("ItemCount");
        /// <summary>
        /// These three texts are fully qualified enum member names. Each is formed by appending a
        /// member name to the type name held in ImageBackgroundStyleTypeText, so Tiled gives the
        /// type text plus ".Tiled". Changing the type text does not update them, so they must be
        /// kept in step by hand.
        /// </summary>
        public static StringAtom TiledBackgroundStyleText = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
        public static StringAtom StretchedBackgroundStyleText = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
        public static StringAtom CenteredBackgroundStyleText = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
        public static StringAtom ImageBackgroundStyleTypeText = new StringAtom("Infragistics.Win.ImageBackgroundStyle");
        public static StringAtom ItemsText = new StringAtom("Items");
        public static StringAtom AppearanceBackColorText = new StringAtom("Appearance.BackColor");
        public static StringAtom AppearanceForeColorText = new StringAtom("Appearance.ForeColor");
        public static StringAtom NameText = new StringAtom("Name");
        public static StringAtom KeyText = new StringAtom("Key");
        public static StringAtom TextPropertyText = new StringAtom("Text");
        public static StringAtom GroupTypeText = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
        /// <summary>
        /// The same pattern applies here: each style text is the text of StyleTypeText followed by
        /// a dot and a member name. For example, SmallIcons gives StyleTypeText plus ".SmallIcons".
        /// </summary>
        public static StringAtom SmallIconsStyleText = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
        public static StringAtom LargeIconsStyleText = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
        public static StringAtom StyleTypeText = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
        /// <summary>
        /// The four border style members below follow the same rule. Each equals
        /// BorderStyleTypeText followed by ".Default", ".Raised", ".None" or ".Inset".
        /// </summary>
        public static StringAtom DefaultBorderStyleText = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
        public static StringAtom RaisedBorderStyleText = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
        public static StringAtom NoneBorderStyleText = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
        public static StringAtom InsetBorderStyleText = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
        public static StringAtom BorderStyleTypeText = new StringAtom("Infragistics.Win.UIElementBorderStyle");
        public static StringAtom CountText = new StringAtom("Count");
        public static StringAtom GroupsCollectionTypeText = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
        /// <summary>
        /// LargeImageListAddPathText and SmallImageListAddPathText are dotted paths ending at the
        /// Add method of an image list's Images collection. That is the same collection whose count
        /// ImagesCountText names.
        /// </summary>
        public static StringAtom LargeImageListAddPathText = new StringAtom("LargeImageList.Images.Add");
        public static StringAtom IconsLargeText = new StringAtom("IconsLarge");
        public static StringAtom PictureDispText = new StringAtom("IPictureDisp");
        public static StringAtom SmallImageListAddPathText = new StringAtom("SmallImageList.Images.Add");
        public static StringAtom AddText = new StringAtom("Add");
        public static StringAtom IconsSmallText = new StringAtom("IconsSmall");
        public static StringAtom ImagesText = new StringAtom("Images");
        public static StringAtom ImagesCountText = new StringAtom("Images.Count");
        /// <summary>
        /// TypeMapsText, InheritanceText and ActiveXToIntrinsicText are upper-case words rather
        /// than member names or paths. Their exact case is part of the text each atom carries.
        /// </summary>
        public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceText = new StringAtom("INHERITANCE");
        public static StringAtom ImageListTypeText = new StringAtom("System.Windows.Forms.ImageList");
        public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyText = new StringAtom("");
    }
}
