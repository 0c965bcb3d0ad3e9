/*
 * Keeps shared values for the upgrade maps: twenty Compound slots and a set of StringAtom
 * constants built from fixed text. Every member is public, static and not readonly, so all readers
 * see the same object, and any code that replaces one changes it for every later reader. The
 * StringAtoms are created in declaration order when the class is first initialized, while the
 * Compound slots start out null.
 */
namespace Zenletia.VBUpgrade.Maps.Lookups
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Holds the target names the ValmeRia maps write out, plus compound slots that stay null until
    /// filled in later.
    /// </summary>
    [Serializable]
    public class MappingAtoms
    {
        /// <summary>
        /// Each slot is null after initialization, so dereferencing one before something assigns it
        /// throws a NullReferenceException. The Serializable attribute does not carry static
        /// fields, so serializing a MappingAtoms instance keeps none of these values.
        /// </summary>
        public static Compound Compound01 = null;
        public static Compound Compound02 = null;
        public static Compound Compound03 = null;
        public static Compound Compound04 = null;
        public static Compound Compound05 = null;
        public static Compound Compound06 = null;
        public static Compound Compound07 = null;
        public static Compound Compound08 = null;
        public static Compound Compound09 = null;
        public static Compound Compound10 = null;
        public static Compound Compound11 = null;
        public static Compound Compound12 = null;
        public static Compound Compound13 = null;
        public static Compound Compound14 = null;
        public static Compound Compound15 = null;
        public static Compound Compound16 = null;
        public static Compound Compound17 = null;
        public static Compound Compound18 = null;
        public static Compound Compound19 = null;
        public static Compound Compound20 = null;
        /// <summary>
        /// PanelTypeName and GroupBoxTypeName hold fully qualified Windows Forms type names. The
        /// other entries hold bare member or identifier text.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        public static StringAtom SetToolTipName = new StringAtom("SetToolTip");
        public static StringAtom GetToolTipName = new StringAtom("GetToolTip");
        public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
        public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
        public static StringAtom LibraryName = new StringAtom("ValmeRia");
        public static StringAtom CursorName = new StringAtom("Cursor");
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
        public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
        public static StringAtom TextName = new StringAtom("Text");
        /// <summary>
        /// TypeMapsName and ActiveXToIntrinsicName are all upper case, unlike the other entries.
        /// Keep that spelling wherever the text is matched case-sensitively.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
