/*
 * Holds shared, preallocated runtime values for mapping tool-strip collection code: forty Compound
 * slots that start as null, and StringAtom values for System.Windows.Forms type names, property
 * names, namespace segments and a few upper-case keys. Every member is a public static field, so
 * all code in the process reads and writes the same values, and none of them belong to an
 * instance. Static field initializers build the StringAtom fields when the type is first
 * initialized, so readers get non-null atoms without any setup call. This class never assigns the
 * Compound fields, so code that reads them must handle null until something stores a value.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.ToolsCollectionMappings
{
    /// <summary>
    /// The Serializable attribute covers instance fields only, and the class has none, so a
    /// serialized instance carries none of the static values below.
    /// </summary>
    [Serializable]
    public class MapConstants
    {
        /// <summary>
        /// The constructor sets no state, because every field is static and is reached through the
        /// type name.
        /// </summary>
        public MapConstants() { }
        /// <summary>
        /// The numbered cached slots are public and not readonly, so any code can replace a value,
        /// and a stored Compound is then seen by every later reader in the process.
        /// </summary>
        public static Compound CachedCompound01 = null;
        public static Compound CachedCompound02 = null;
        public static Compound CachedCompound03 = null;
        /// <summary>
        /// ToolStripTypeList and ActiveToolBarsIntrinsicList sit in the same run as the numbered
        /// slots and also start as null, so they hold no list content until something assigns them.
        /// </summary>
        public static Compound ToolStripTypeList = null;
        public static Compound ActiveToolBarsIntrinsicList = null;
        public static Compound CachedCompound06 = null;
        public static Compound CachedCompound07 = null;
        public static Compound CachedCompound08 = null;
        public static Compound CachedCompound09 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        public static Compound CachedCompound23 = null;
        public static Compound CachedCompound24 = null;
        public static Compound CachedCompound25 = null;
        public static Compound CachedCompound26 = null;
        public static Compound CachedCompound27 = null;
        public static Compound CachedCompound28 = null;
        public static Compound CachedCompound29 = null;
        public static Compound CachedCompound30 = null;
        public static Compound CachedCompound31 = null;
        public static Compound CachedCompound32 = null;
        public static Compound CachedCompound33 = null;
        public static Compound CachedCompound34 = null;
        public static Compound CachedCompound35 = null;
        public static Compound CachedCompound36 = null;
        public static Compound CachedCompound37 = null;
        public static Compound CachedCompound38 = null;
        public static Compound CachedCompound39 = null;
        public static Compound CachedCompound40 = null;
        /// <summary>
        /// Type-name atoms hold the full System.Windows.Forms path, for example
        /// System.Windows.Forms.ToolStripItemCollection, and not the short class name.
        /// </summary>
        public static StringAtom ToolStripItemCollectionTypeName = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
        /// <summary>
        /// Property-name atoms such as Location, Count and Items hold bare member names with no
        /// type prefix.
        /// </summary>
        public static StringAtom LocationPropertyName = new StringAtom("Location");
        public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
        public static StringAtom CountPropertyName = new StringAtom("Count");
        public static StringAtom ItemsPropertyName = new StringAtom("Items");
        public static StringAtom SortedPropertyName = new StringAtom("Sorted");
        /// <summary>
        /// These two atoms hold plain identifiers with no namespace, unlike the type-name atoms
        /// around them.
        /// </summary>
        public static StringAtom ConstantsDisplayStyleName = new StringAtom("Constants_DisplayStyle");
        public static StringAtom ActiveToolBarsName = new StringAtom("ActiveToolBars");
        public static StringAtom DisplayStylePropertyName = new StringAtom("DisplayStyle");
        public static StringAtom ForeColorPropertyName = new StringAtom("ForeColor");
        public static StringAtom SizePropertyName = new StringAtom("Size");
        public static StringAtom VisiblePropertyName = new StringAtom("Visible");
        public static StringAtom ToolTipTextPropertyName = new StringAtom("ToolTipText");
        public static StringAtom TextPropertyName = new StringAtom("Text");
        public static StringAtom NamePropertyName = new StringAtom("Name");
        public static StringAtom EnabledPropertyName = new StringAtom("Enabled");
        public static StringAtom AutoSizePropertyName = new StringAtom("AutoSize");
        public static StringAtom ToolStripSeparatorTypeName = new StringAtom("System.Windows.Forms.ToolStripSeparator");
        public static StringAtom ToolStripTextBoxTypeName = new StringAtom("System.Windows.Forms.ToolStripTextBox");
        public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
        public static StringAtom ToolStripLabelTypeName = new StringAtom("System.Windows.Forms.ToolStripLabel");
        public static StringAtom ToolStripComboBoxTypeName = new StringAtom("System.Windows.Forms.ToolStripComboBox");
        public static StringAtom ToolStripButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripButton");
        public static StringAtom ToolStripDropDownButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripDropDownButton");
        public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
        /// <summary>
        /// ElementName holds the upper-case letter E, while SymbolConstants.ElementSymbol is the
        /// separate symbol e.
        /// </summary>
        public static StringAtom ElementName = new StringAtom("E");
        public static StringAtom ControlName = new StringAtom("Control");
        public static StringAtom KeysName = new StringAtom("Keys");
        /// <summary>
        /// FormsName, WindowsName and SystemName hold the three segments that, joined with dots in
        /// reverse order of declaration, give the System.Windows.Forms prefix used by the type-name
        /// atoms.
        /// </summary>
        public static StringAtom FormsName = new StringAtom("Forms");
        public static StringAtom WindowsName = new StringAtom("Windows");
        public static StringAtom SystemName = new StringAtom("System");
        public static StringAtom KeysTypeName = new StringAtom("System.Windows.Forms.Keys");
        /// <summary>
        /// Each of the three display-style atoms names one member of ToolStripItemDisplayStyle,
        /// while ToolStripDisplayStyleTypeName below holds the name of the enum type itself.
        /// </summary>
        public static StringAtom ToolStripDisplayStyleTextName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
        public static StringAtom ToolStripDisplayStyleImageAndTextName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
        public static StringAtom ToolStripDisplayStyleImageName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
        /// <summary>
        /// TypeMapsKey and ActiveXToIntrinsicName are upper-case keys, unlike the mixed-case member
        /// and type names.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom ToolStripDisplayStyleTypeName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyText = new StringAtom("");
    }
}
