/*
 * Supplies shared string and integer atoms for tool handling: lookup keys, placeholder type names,
 * integer tool codes and one library class name. It also holds seven Compound slots that start out
 * null. All are built once by static initializers in the order written and are shared by
 * reference; ExtensibilityModule binds *deff-identation* to EmptyString.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.Literals
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// The fields are public static without readonly, so reassigning one changes it for every user.
    /// </summary>
    [Serializable()]
    public class ToolTypeAtoms
    {
        
        public static StringAtom ControlTypeKey = new StringAtom("ControlType");
        
        public static StringAtom ToolKey = new StringAtom("Tool");
        
        public static StringAtom SeparatorToolFakeName = new StringAtom("fakeType_SeparatorTool");
        
        /// <summary>
        /// Each tool code is an IntegerAtom built from a long. The codes are SeparatorTool 5,
        /// LabelTool 4, EditTool 3, ComboboxTool 2 and ButtonDropDownTool 1, with NoneToolCode 0.
        /// </summary>
        public static IntegerAtom SeparatorToolCode = new IntegerAtom(((long)(5)));
        
        public static StringAtom LabelToolFakeName = new StringAtom("fakeType_LabelTool");
        
        public static IntegerAtom LabelToolCode = new IntegerAtom(((long)(4)));
        
        public static StringAtom EditToolFakeName = new StringAtom("fakeType_EditTool");
        
        public static IntegerAtom EditToolCode = new IntegerAtom(((long)(3)));
        
        public static StringAtom ComboboxToolFakeName = new StringAtom("fakeType_ComboboxTool");
        
        public static IntegerAtom ComboboxToolCode = new IntegerAtom(((long)(2)));
        
        public static StringAtom ButtonDropDownToolFakeName = new StringAtom("fakeType_ButtonDropDownTool");
        
        public static IntegerAtom ButtonDropDownToolCode = new IntegerAtom(((long)(1)));
        
        /// <summary>
        /// ButtonToolFakeName has no matching code field; the next integer atom is NoneToolCode,
        /// with 0.
        /// </summary>
        public static StringAtom ButtonToolFakeName = new StringAtom("fakeType_ButtonTool");
        
        public static IntegerAtom NoneToolCode = new IntegerAtom(((long)(0)));
        
        public static StringAtom EditKey = new StringAtom("Edit");
        
        public static StringAtom RepositoryComboBoxClassName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
        
        /// <summary>
        /// This text is the namespace DevExpress.XtraBars, a dot and the text of
        /// SeparatorToolFakeName. The two are separate atoms, so renaming one does not update the
        /// other.
        /// </summary>
        public static StringAtom SeparatorToolQualifiedName = new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
        
        public static StringAtom EmptyString = new StringAtom("");
        
        /// <summary>
        /// All seven Pending compounds start as null, and nothing in this class assigns them, so
        /// any reader must handle null until other code sets them.
        /// </summary>
        public static Compound PendingCompoundOne = null;
        
        public static Compound PendingCompoundTwo = null;
        
        public static Compound PendingCompoundThree = null;
        
        public static Compound PendingCompoundFour = null;
        
        public static Compound PendingCompoundFive = null;
        
        public static Compound PendingCompoundSix = null;
        
        public static Compound PendingCompoundSeven = null;
    }
}
